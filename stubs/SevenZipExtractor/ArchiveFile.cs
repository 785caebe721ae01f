// Stands in for the SevenZipExtractor package, a wrapper around the native 7z.dll, which does not
// run here. It keeps the caller's API and hands the extraction on to SharpCompress.
using System;
using SharpCompress.Archives;
using SharpCompress.Common;

namespace SevenZipExtractor
{
    public class ArchiveFile : IDisposable
    {
        private readonly IArchive _archive;

        /// <summary>
        /// libraryPath names the native 7z.dll; SharpCompress needs none, so it is not used.
        /// </summary>
        public ArchiveFile(string archiveFilePath, string libraryPath = null)
        {
            _archive = ArchiveFactory.Open(archiveFilePath);
        }

        public void Extract(string outputFolder, bool overwrite = false)
        {
            var options = new ExtractionOptions { ExtractFullPath = true, Overwrite = overwrite };
            foreach (var entry in _archive.Entries)
            {
                if (!entry.IsDirectory)
                    entry.WriteToDirectory(outputFolder, options);
            }
        }

        public void Dispose()
        {
            _archive.Dispose();
        }
    }
}
