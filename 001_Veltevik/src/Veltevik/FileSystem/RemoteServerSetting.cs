using System;

namespace Veltevik.FileSystem
{
	/// <summary>
	/// A remote server or data source the file browser can open logs from.
	/// </summary>
	public sealed class RemoteServerSetting : ICloneable
	{
		public string Name { get; set; }

		public string Address { get; set; }

		public object Clone()
		{
			return MemberwiseClone();
		}

		public override string ToString()
		{
			return Name ?? Address;
		}
	}
}
