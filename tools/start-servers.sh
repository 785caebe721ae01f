#!/usr/bin/env bash
# Starts, on 127.0.0.1, the hosts that the program is tried and tested against: an OpenSSH server
# (Debian's openssh-server) for remote logs over SFTP, with a host key and a user made for it.
# The ports and the user are what the tests' settings default to.
set -eu
ssh_port=${VELTEVIK_SSH_PORT:-2222}
state=/tmp/veltevik-servers
mkdir -p "$state" /run/sshd

[ -x /usr/sbin/sshd ] || { apt-get update && apt-get install -y openssh-server; }
id vlvlogs >/dev/null 2>&1 || useradd -m vlvlogs
echo 'vlvlogs:vlvlogs-pass' | chpasswd
[ -f "$state/ssh_host_ed25519_key" ] || ssh-keygen -q -t ed25519 -N '' -f "$state/ssh_host_ed25519_key"
cat > "$state/sshd_config" <<END
Port $ssh_port
ListenAddress 127.0.0.1
HostKey $state/ssh_host_ed25519_key
PidFile $state/sshd.pid
PasswordAuthentication yes
UsePAM no
Subsystem sftp internal-sftp
END
if ! (exec 3<>"/dev/tcp/127.0.0.1/$ssh_port") 2>/dev/null; then
    /usr/sbin/sshd -f "$state/sshd_config"
fi
