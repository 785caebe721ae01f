using System;
using System.IO;

namespace Veltevik.FileSystem.Browser
{
	/// <summary>
	/// Requests from the file browser to the main window.
	/// </summary>
	internal static class FileBrowserRequests
	{
		public static event Action<DirectoryInfo> AddDirectoryWorkspace;

		/// <summary>
		/// Raised with the full path of a file to close.
		/// </summary>
		public static event Action<string> CloseFile;
	}
}
