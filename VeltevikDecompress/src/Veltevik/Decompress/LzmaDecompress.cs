using Veltevik.IO.Compression;
using Veltevik.LogViewer.Common;
using System;
using System.IO;
using System.Reflection;
using SevenZipExtractor;

namespace Veltevik.Decompress
{
    public class LzmaDecompress : IArchiveDecompress, IAddOn
    {
        public string[] SupportedFileExtensions => new string[] { ".7z" };

        /// <summary>
        /// Creates the target folder if it is missing, then extracts the archive into it; a missing
        /// source file throws before any folder is created.
        /// </summary>
        public void Decompress(FileInfo source, DirectoryInfo target)
        {
            if (!source.Exists)
            {
                throw new FileNotFoundException("Could not find file at: " + source.FullName);
            }

            if (!target.Exists)
            {
                target.Create();
            }

            // This can be null when no 7z.dll is found, and null is then passed straight to
            // ArchiveFile.
            string libraryPath = GetLibraryPath();

            using (var archive = new ArchiveFile(source.FullName, libraryPath))
            {
                archive.Extract(target.FullName, true);
            }
        }

        private static string GetLibraryPath()
        {
            // IntPtr.Size is 4 in a 32-bit process, which selects the x86 folder; any other size
            // selects x64.
            var subdirectory = IntPtr.Size == 4 ? "x86" : "x64";
            var libraryPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                subdirectory, "7z.dll");
            // Yields null instead of a path to a file that does not exist.
            return !File.Exists(libraryPath) ? null : libraryPath;
        }
    }
}
