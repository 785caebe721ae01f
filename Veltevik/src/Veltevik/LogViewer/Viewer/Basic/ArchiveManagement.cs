using System;
using System.IO;
using System.Linq;
using SharpCompress.Archives;
using Veltevik.IO.Compression;
using Veltevik.LogViewer.Common;

namespace Veltevik.LogViewer.Viewer.Basic
{
	/// <summary>
	/// Opens the files inside archives through the decompress add-ons: an archive is extracted
	/// into a folder of its own in the temp folder, and each file in it is opened.
	/// </summary>
	internal sealed class ArchiveManagement
	{
		private readonly LogViewer viewer;

		internal ArchiveManagement(LogViewer viewer)
		{
			this.viewer = viewer;
		}

		private static readonly string[] TarExtensions = { ".tar", ".gz", ".tgz" };

		/// <summary>
		/// Raised with what the extraction of a tar archive is doing.
		/// </summary>
		internal event Action<string> Progress;

		/// <summary>
		/// True for a file with an archive extension, whether or not an add-on opens it. Zip and
		/// tar archives the program opens itself.
		/// </summary>
		internal static bool IsArchive(FileInfo file)
		{
			return string.Equals(file.Extension, ".7z", StringComparison.OrdinalIgnoreCase) || IsZip(file) || IsTar(file) || FindDecompress(file) != null;
		}

		private static bool IsZip(FileInfo file) => string.Equals(file.Extension, ".zip", StringComparison.OrdinalIgnoreCase);

		private static bool IsTar(FileInfo file) => TarExtensions.Contains(file.Extension.ToLowerInvariant());

		/// <summary>
		/// Extracts the archive and returns the folder its files are in.
		/// </summary>
		internal DirectoryInfo Extract(FileInfo archive)
		{
			var decompress = FindDecompress(archive);
			if (decompress == null && !IsZip(archive) && !IsTar(archive))
				throw new LogFileLoadException(LogViewerController.Describe(Log.ParseFailureReason.AddOnNotInstalled, archive));
			var target = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "Veltevik", Path.GetFileNameWithoutExtension(archive.Name) + "-" + Guid.NewGuid().ToString("N").Substring(0, 8)));
			target.Create();
			if (decompress != null)
				decompress.Decompress(archive, target);
			else if (IsZip(archive))
				using (var zip = SharpCompress.Archives.ArchiveFactory.Open(archive.FullName))
					foreach (var entry in zip.Entries.Where(e => !e.IsDirectory))
						entry.WriteToDirectory(target.FullName, new SharpCompress.Common.ExtractionOptions { ExtractFullPath = true, Overwrite = true });
			else
				using (var tar = new IO.Compression.Tar.TarArchive(archive))
				{
					tar.ProgressMessageEvent += (a, entry, message) => Progress?.Invoke(message);
					tar.ExtractContents(target.FullName);
				}
			return target;
		}

		private static IArchiveDecompress FindDecompress(FileInfo file)
		{
			return Plugins.AddOnLoader.AddOns.OfType<IArchiveDecompress>()
				.FirstOrDefault(d => d.SupportedFileExtensions.Any(e => string.Equals(e, file.Extension, StringComparison.OrdinalIgnoreCase)));
		}
	}
}
