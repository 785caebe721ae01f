namespace Veltevik.IO.Compression.Tar
{
	/// <summary>
	/// Represents an individual expansion message
	/// </summary>
	internal delegate void ProgressMessageHandler(TarArchive archive, TarEntry entry, string message);
}
