using System.IO;

namespace Veltevik.IO.Compression
{
	/// <summary>
	/// An add-on that extracts the archives whose extensions it names.
	/// </summary>
	public interface IArchiveDecompress
	{
		/// <summary>
		/// Lower-case extensions with their leading dot, such as ".7z".
		/// </summary>
		string[] SupportedFileExtensions { get; }

		/// <summary>
		/// Extracts every file of source into target, creating target when it is missing.
		/// </summary>
		void Decompress(FileInfo source, DirectoryInfo target);
	}
}
