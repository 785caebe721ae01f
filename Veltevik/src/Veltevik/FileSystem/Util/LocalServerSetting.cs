using System;

namespace Veltevik.FileSystem.Util
{
	/// <summary>
	/// A network share the file browser can open logs from.
	/// </summary>
	public sealed class LocalServerSetting : ICloneable
	{
		public string Name { get; set; }

		public string Path { get; set; }

		public object Clone()
		{
			return MemberwiseClone();
		}

		public override string ToString()
		{
			return Name ?? Path;
		}
	}
}
