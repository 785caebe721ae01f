using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using Renci.SshNet;
using Renci.SshNet.Common;

namespace Veltevik.FileSystem.Remote
{
	/// <summary>
	/// Lists and copies the files of a remote server over SFTP. Each call connects anew. The
	/// server's host key must match the fingerprint the user trusted; when it is unknown or
	/// different, trust decides, and a trusted key is stored in the settings.
	/// </summary>
	public sealed class SftpFileTransfer
	{
		private readonly RemoteServerSetting server;
		private readonly Func<ServerKeyInfo, string, bool> trust;

		public SftpFileTransfer(RemoteServerSetting server, Func<ServerKeyInfo, string, bool> trust)
		{
			this.server = server;
			this.trust = trust;
		}

		/// <summary>
		/// The full paths of the files in the server's start folder.
		/// </summary>
		public List<string> ListFiles()
		{
			return Run(client => client.ListDirectory(string.IsNullOrEmpty(server.StartFolder) ? "." : server.StartFolder)
				.Where(f => f.IsRegularFile).Select(f => f.FullName).OrderBy(f => f).ToList());
		}

		/// <summary>
		/// Copies the remote file over the local one.
		/// </summary>
		public void Download(string remotePath, string localPath)
		{
			var content = Run(client =>
			{
				var stream = new MemoryStream();
				client.DownloadFile(remotePath, stream);
				return stream.ToArray();
			});
			File.WriteAllBytes(localPath, content);
		}

		/// <summary>
		/// Connects, does the work and disconnects; what fails is an IOException with the reason.
		/// </summary>
		private T Run<T>(Func<SftpClient, T> work)
		{
			var rejected = false;
			var login = string.IsNullOrEmpty(server.KeyFile)
				? (AuthenticationMethod)new PasswordAuthenticationMethod(server.User, server.Password ?? "")
				: new PrivateKeyAuthenticationMethod(server.User, new PrivateKeyFile(server.KeyFile));
			using (var client = new SftpClient(new ConnectionInfo(server.Host, server.Port, server.User, login)))
			{
				client.HostKeyReceived += (s, e) =>
				{
					var fingerprint = "SHA256:" + e.FingerPrintSHA256;
					if (fingerprint == server.KeyInfo?.ServerFingerprint)
					{
						e.CanTrust = true;
						return;
					}
					e.CanTrust = trust(server.KeyInfo, fingerprint);
					rejected = !e.CanTrust;
					if (e.CanTrust)
					{
						server.KeyInfo = new ServerKeyInfo { ServerFingerprint = fingerprint };
						LogViewer.Settings.AppSettings.Save();
					}
				};
				try
				{
					client.Connect();
					return work(client);
				}
				catch (Exception e) when (e is SshException || e is SocketException)
				{
					throw new IOException(rejected ? "The host key of " + server + " was rejected." : server + ": " + e.Message, e);
				}
			}
		}
	}
}
