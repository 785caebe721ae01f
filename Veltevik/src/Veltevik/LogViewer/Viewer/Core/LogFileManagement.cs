using System;
using System.Collections.Generic;
using System.IO;
using Veltevik.LogViewer.Log;

namespace Veltevik.LogViewer.Viewer.Core
{
	/// <summary>
	/// The main window's handling of log files coming from elsewhere in the program: files
	/// deleted or closed by the file browser, folders and workspaces opened from it.
	/// </summary>
	internal sealed class LogFileManagement : IDisposable
	{
		private readonly LogViewer viewer;

		internal LogFileManagement(LogViewer viewer)
		{
			this.viewer = viewer;
		}

		/// <summary>
		/// Closes the open logs whose files were deleted.
		/// </summary>
		internal void CloseDeleted(IReadOnlyList<string> paths)
		{
			foreach (var path in paths)
				CloseFile(path);
		}

		/// <summary>
		/// Opens each file of the folder.
		/// </summary>
		internal void OpenDirectory(DirectoryInfo directory)
		{
			viewer.OpenFilesAndDirectories(new[] { directory.FullName }, true);
		}

		/// <summary>
		/// Closes the open log of the file at path.
		/// </summary>
		internal void CloseFile(string path)
		{
			var logFile = viewer.Controller.TreeNodes.Children.Find(f => string.Equals(f.File.FullName, path, StringComparison.OrdinalIgnoreCase));
			if (logFile != null)
				viewer.Controller.Close(logFile);
		}

		/// <summary>
		/// Opens the saved workspace of the given name.
		/// </summary>
		internal void OpenWorkspace(string workspaceName)
		{
			viewer.OpenWorkspace(workspaceName);
		}

		/// <summary>
		/// The open log files.
		/// </summary>
		internal IReadOnlyList<LogFile> GetOpenFiles()
		{
			return viewer.Controller.TreeNodes.Children;
		}

		public void Dispose()
		{
		}
	}
}
