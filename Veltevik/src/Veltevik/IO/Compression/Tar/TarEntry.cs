namespace Veltevik.IO.Compression.Tar
{
	/// <summary>
	/// An entry of a tar archive: a file's name within it and its size in bytes.
	/// </summary>
	internal sealed class TarEntry
	{
		internal TarEntry(string name, long size)
		{
			Name = name;
			Size = size;
		}

		public string Name { get; }

		public long Size { get; }
	}
}
