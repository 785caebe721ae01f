using System;
using System.Collections.Generic;
using Veltevik.Database;
using Veltevik.FileSystem.Remote;
using Veltevik.FileSystem.Remote.Settings;

namespace Veltevik.FileSystem
{
	/// <summary>
	/// A remote server or data source the file browser can open logs from.
	/// </summary>
	public sealed class RemoteServerSetting : ICloneable
	{
		public string Name { get; set; }

		public ServerType ServerType { get; set; }

		public string Host { get; set; }

		public int Port { get; set; }

		public string User { get; set; }

		public string Password { get; set; }

		public string KeyFile { get; set; }

		/// <summary>
		/// The host key fingerprint the user trusted.
		/// </summary>
		public ServerKeyInfo KeyInfo { get; set; } = new ServerKeyInfo();

		public string StartFolder { get; set; }

		public DatabaseProvider Provider { get; set; }

		public string ConnectionString { get; set; }

		public string Table { get; set; }

		/// <summary>
		/// The table's columns and the entry fields they fill.
		/// </summary>
		public List<LogTableColumn> Columns { get; set; } = new List<LogTableColumn>();

		public object Clone()
		{
			var clone = (RemoteServerSetting)MemberwiseClone();
			clone.KeyInfo = new ServerKeyInfo { ServerFingerprint = KeyInfo?.ServerFingerprint };
			clone.Columns = Columns.ConvertAll(c => new LogTableColumn { Name = c.Name, Field = c.Field, Type = c.Type });
			return clone;
		}

		public override string ToString()
		{
			return Name ?? Host;
		}
	}
}
