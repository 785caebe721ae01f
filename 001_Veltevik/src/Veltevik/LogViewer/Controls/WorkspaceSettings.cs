using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Veltevik.LogViewer.Common;
using Veltevik.LogViewer.Controls.LogGrid;
using Veltevik.LogViewer.Log;

namespace Veltevik.LogViewer.Controls
{
	/// <summary>
	/// The workspace panel of the start screen. It keeps the callbacks the main window gives it
	/// and reports what the user does in it through its events.
	/// </summary>
	internal sealed class WorkspaceSettings : UserControl
	{
		private LogItemGrid grid;
		private Action<int> runCommand;
		private Action showPanel;
		private Action<string> search;
		private Action reset;
		private Func<IReadOnlyList<LogFile>> openFiles;

		public WorkspaceSettings()
		{
			Controls.Add(new Label { Text = "Workspace", Dock = DockStyle.Top, Padding = new Padding(6), AutoSize = true });
		}

		public event Action<List<SearchHighlightCriteria>> SetHighLights;
		public event Action WorkspaceViewChanged;
		public event Action NotesRefresh;

		public WorkspaceLogTracker WorkspaceLogTracker { get; } = new WorkspaceLogTracker();

		public WorkspaceBookmarks Bookmarks { get; } = new WorkspaceBookmarks();

		/// <summary>
		/// Whether the panel takes part in the window; false takes it out of view.
		/// </summary>
		internal bool IsActive { get; private set; }

		/// <summary>
		/// Gives the panel the grid it works with and the main window's callbacks.
		/// </summary>
		internal void mgt(LogItemGrid grid, Action<int> runCommand, Action showPanel, Action<string> search, Action reset, Func<IReadOnlyList<LogFile>> openFiles)
		{
			this.grid = grid;
			this.runCommand = runCommand;
			this.showPanel = showPanel;
			this.search = search;
			this.reset = reset;
			this.openFiles = openFiles;
		}

		/// <summary>
		/// Activates or deactivates the panel.
		/// </summary>
		internal void mgx(bool active)
		{
			IsActive = active;
			Visible = active;
		}
	}

	/// <summary>
	/// Follows the logs that belong to the workspace.
	/// </summary>
	internal sealed class WorkspaceLogTracker
	{
		private readonly List<LogFile> logs = new List<LogFile>();

		public event Action BookmarksUpdated;
		public event Func<string, LogFile> InMemoryFileLookup;

		/// <summary>
		/// A closed log no longer belongs to the workspace.
		/// </summary>
		public void OnLogClosed(LogFile logFile)
		{
			logs.Remove(logFile);
		}
	}

	/// <summary>
	/// The workspace's bookmarks. A double click asks for the bookmarked entry to be found, a
	/// right click for the bookmark menu.
	/// </summary>
	internal sealed class WorkspaceBookmarks
	{
		public event Action<LogItem> FindBookmark;
		public event Action<Control, Point, LogItem> ShowPopup;
	}
}
