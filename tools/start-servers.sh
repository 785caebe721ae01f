#!/usr/bin/env bash
# Starts, on 127.0.0.1, the hosts that the program is tried and tested against: an OpenSSH server
# (Debian's openssh-server) for remote logs over SFTP, with a host key and a user made for it, and
# PostgreSQL and MariaDB (Debian's postgresql and mariadb-server), each with a user, a database and
# a small log table, app_log, filled anew. The ports and the user are what the tests' settings
# default to.
set -eu
ssh_port=${VELTEVIK_SSH_PORT:-2222}
state=/tmp/veltevik-servers
mkdir -p "$state" /run/sshd

missing=()
[ -x /usr/sbin/sshd ] || missing+=(openssh-server)
command -v pg_ctlcluster >/dev/null || missing+=(postgresql)
command -v mariadbd >/dev/null || [ -x /usr/sbin/mariadbd ] || missing+=(mariadb-server)
if [ ${#missing[@]} -gt 0 ]; then
    apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y "${missing[@]}"
fi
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

table="CREATE TABLE app_log (logged TIMESTAMP, level VARCHAR(10), thread VARCHAR(20), logger VARCHAR(100), message VARCHAR(1000));
INSERT INTO app_log VALUES ('2026-12-01 10:00:00', 'INFO', '1', 'App.Main', 'Started'),
  ('2026-12-01 10:00:01', 'WARN', '4', 'App.Worker', 'Queue is 80% full'),
  ('2026-12-01 10:00:02', 'ERROR', '4', 'App.Worker', 'Job 7 failed'),
  ('2026-12-01 10:00:03', 'INFO', '1', 'App.Main', 'Stopped');"

pg_version=$(ls /usr/lib/postgresql | sort -n | tail -1)
pg_lsclusters -h | grep -q "^$pg_version main" || pg_createcluster "$pg_version" main
# A machine brought back from a snapshot keeps the lock file of a server that is gone, and its pid
# may now be another process's: only a server that takes connections counts as running.
if ! (exec 3<>/dev/tcp/127.0.0.1/5432) 2>/dev/null; then
    rm -f "$(pg_lsclusters -h | awk -v v="$pg_version" '$1 == v && $2 == "main" {print $6}')/postmaster.pid"
    pg_ctlcluster "$pg_version" main start
fi
su postgres -c "psql -q" <<END
DROP DATABASE IF EXISTS vlvlogs WITH (FORCE);
DROP ROLE IF EXISTS vlvlogs;
CREATE ROLE vlvlogs LOGIN PASSWORD 'vlvlogs-pass';
CREATE DATABASE vlvlogs OWNER vlvlogs;
END
PGPASSWORD=vlvlogs-pass psql -q -h 127.0.0.1 -U vlvlogs vlvlogs -c "$table"

if ! (exec 3<>/dev/tcp/127.0.0.1/3306) 2>/dev/null; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
    (mysqld_safe --bind-address=127.0.0.1 >/dev/null 2>&1 &)
    for _ in $(seq 60); do (exec 3<>/dev/tcp/127.0.0.1/3306) 2>/dev/null && break; sleep 1; done
fi
mariadb <<END
DROP DATABASE IF EXISTS vlvlogs;
CREATE DATABASE vlvlogs;
CREATE USER IF NOT EXISTS 'vlvlogs'@'%' IDENTIFIED BY 'vlvlogs-pass';
GRANT ALL ON vlvlogs.* TO 'vlvlogs'@'%';
USE vlvlogs;
$table
END
