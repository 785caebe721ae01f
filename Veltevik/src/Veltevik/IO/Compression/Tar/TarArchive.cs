using System;
using System.IO;
using SharpCompress.Common;
using SharpCompress.Readers;

namespace Veltevik.IO.Compression.Tar
{
	/// <summary>
	/// A tar archive, plain or compressed with gzip, read through SharpCompress.
	/// </summary>
	internal sealed class TarArchive : IDisposable
	{
		private readonly Stream stream;

		internal TarArchive(FileInfo file)
		{
			stream = file.OpenRead();
		}

		/// <summary>
		/// Raised for each entry as it is read.
		/// </summary>
		public event ProgressMessageHandler ProgressMessageEvent;

		/// <summary>
		/// Writes the archive's files below the folder.
		/// </summary>
		internal void ExtractContents(string folder)
		{
			using (var reader = ReaderFactory.Open(stream))
			{
				while (reader.MoveToNextEntry())
				{
					if (reader.Entry.IsDirectory)
						continue;
					var entry = new TarEntry(reader.Entry.Key, reader.Entry.Size);
					ProgressMessageEvent?.Invoke(this, entry, "Reading " + entry.Name + " (" + entry.Size + " bytes)");
					reader.WriteEntryToDirectory(folder, new ExtractionOptions { ExtractFullPath = true, Overwrite = true });
				}
			}
		}

		public void Dispose()
		{
			stream.Dispose();
		}
	}
}
