using System;
using System.IO;
using System.Linq;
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

		/// <summary>
		/// True for a file with an archive extension, whether or not an add-on opens it.
		/// </summary>
		internal static bool IsArchive(FileInfo file)
		{
			return string.Equals(file.Extension, ".7z", StringComparison.OrdinalIgnoreCase) || FindDecompress(file) != null;
		}

		/// <summary>
		/// Extracts the archive and returns the folder its files are in.
		/// </summary>
		internal DirectoryInfo Extract(FileInfo archive)
		{
			var decompress = FindDecompress(archive);
			if (decompress == null)
				throw new LogFileLoadException(LogViewerController.Describe(Log.ParseFailureReason.AddOnNotInstalled, archive));
			var target = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "Veltevik", Path.GetFileNameWithoutExtension(archive.Name) + "-" + Guid.NewGuid().ToString("N").Substring(0, 8)));
			decompress.Decompress(archive, target);
			return target;
		}

		private static IArchiveDecompress FindDecompress(FileInfo file)
		{
			return ea.mz.AddOns.OfType<IArchiveDecompress>()
				.FirstOrDefault(d => d.SupportedFileExtensions.Any(e => string.Equals(e, file.Extension, StringComparison.OrdinalIgnoreCase)));
		}
	}
}
