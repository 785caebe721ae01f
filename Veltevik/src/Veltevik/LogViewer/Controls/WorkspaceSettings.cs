using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Veltevik.LogViewer.Common;
using Veltevik.LogViewer.Controls.LogGrid;
using Veltevik.LogViewer.Log;

namespace Veltevik.LogViewer.Controls
{
	/// <summary>
	/// The workspace panel. It keeps the callbacks the main window gives it: its buttons run the
	/// numbered commands and the reset, Enter in its search box the search; it reports what the
	/// user does with the workspace through its events.
	/// </summary>
	internal sealed class WorkspaceSettings : UserControl
	{
		private LogItemGrid grid;
		private Action<int> runCommand;
		private Action showPanel;
		private Action<string> search;
		private Action reset;
		private Func<IReadOnlyList<LogFile>> openFiles;

		public event Action<List<SearchHighlightCriteria>> SetHighLights;
		public event Action WorkspaceViewChanged;
		public event Action NotesRefresh;

		/// <summary>
		/// The captions of the commands that RunCommand numbers 0 to 7.
		/// </summary>
		private static readonly string[] Commands = { "Filter Tail", "Tail", "Merged Tails", "View All Debug", "View All Info", "View All Warnings", "View All Errors", "View All Fatal" };

		public WorkspaceSettings()
		{
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
			for (var i = 0; i < Commands.Length; i++)
			{
				var command = i;
				var button = new Button { Name = "command" + i, Text = Commands[i], AutoSize = true };
				button.Click += (s, e) => runCommand?.Invoke(command);
				buttons.Controls.Add(button);
			}
			var resetButton = new Button { Name = "reset", Text = "Reset", AutoSize = true };
			resetButton.Click += (s, e) => reset?.Invoke();
			buttons.Controls.Add(resetButton);
			var searchBox = new TextBox { Name = "search", Dock = DockStyle.Top };
			searchBox.KeyDown += (s, e) =>
			{
				if (e.KeyCode == Keys.Enter)
					search?.Invoke(searchBox.Text);
			};
			Controls.Add(buttons);
			Controls.Add(searchBox);
			Controls.Add(new Label { Text = "Workspace", Dock = DockStyle.Top, Padding = new Padding(6), AutoSize = true });
			Bookmarks = new WorkspaceBookmarks(WorkspaceLogTracker);
		}

		public WorkspaceLogTracker WorkspaceLogTracker { get; } = new WorkspaceLogTracker();

		public WorkspaceBookmarks Bookmarks { get; }

		/// <summary>
		/// Gives the note to the item, bookmarking it, and raises NotesRefresh.
		/// </summary>
		internal void SetNote(LogItem item, string note)
		{
			if (!item.Bookmarked)
				Bookmarks.Toggle(new[] { item });
			item.Note = note;
			NotesRefresh?.Invoke();
		}

		/// <summary>
		/// Raises SetHighLights with the highlights that an opened workspace keeps.
		/// </summary>
		internal void SetHighlights(IEnumerable<Util.Workspace.Highlight> saved)
		{
			SetHighLights?.Invoke(saved.Select(h => new SearchHighlightCriteria(h.Text, h.CaseSensitive, h.FindWholeWord, h.IsRegex, h.ForeColorArgb, h.BackColorArgb, true)).ToList());
		}

		/// <summary>
		/// Whether the panel takes part in the window; false takes it out of view.
		/// </summary>
		internal bool IsActive { get; private set; }

		/// <summary>
		/// Gives the panel the grid it works with and the main window's callbacks.
		/// </summary>
		internal void Initialize(LogItemGrid grid, Action<int> runCommand, Action showPanel, Action<string> search, Action reset, Func<IReadOnlyList<LogFile>> openFiles)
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
		internal void SetActive(bool active)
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
		private WorkspaceBookmarks bookmarks;

		public event Action BookmarksUpdated;
		public event Func<string, LogFile> InMemoryFileLookup;

		/// <summary>
		/// A closed log no longer belongs to the workspace, nor do its bookmarks.
		/// </summary>
		public void OnLogClosed(LogFile logFile)
		{
			logs.Remove(logFile);
			bookmarks.Remove(bookmarks.Items.FindAll(i => i.LogFile == logFile));
		}

		internal void Track(WorkspaceBookmarks workspaceBookmarks)
		{
			bookmarks = workspaceBookmarks;
		}

		internal void OnBookmarksUpdated()
		{
			BookmarksUpdated?.Invoke();
		}
	}

	/// <summary>
	/// The workspace's bookmarks. A double click asks for the bookmarked entry to be found, a
	/// right click for the bookmark menu.
	/// </summary>
	internal sealed class WorkspaceBookmarks
	{
		private readonly WorkspaceLogTracker tracker;

		internal WorkspaceBookmarks(WorkspaceLogTracker tracker)
		{
			this.tracker = tracker;
			tracker.Track(this);
		}

		public event Action<LogItem> FindBookmark;
		public event Action<Control, Point, LogItem> ShowPopup;

		/// <summary>
		/// The bookmarked items, in the order they were written.
		/// </summary>
		public List<LogItem> Items { get; } = new List<LogItem>();

		/// <summary>
		/// Bookmarks each item, or takes its bookmark and note away.
		/// </summary>
		internal void Toggle(IEnumerable<LogItem> items)
		{
			foreach (var item in items)
			{
				item.Bookmarked = !item.Bookmarked;
				item.Note = null;
				if (item.Bookmarked)
					Items.Add(item);
				else
					Items.Remove(item);
			}
			Items.Sort((a, b) => a.Date != b.Date ? a.Date.CompareTo(b.Date) : a.Index.CompareTo(b.Index));
			tracker.OnBookmarksUpdated();
		}

		internal void Remove(IEnumerable<LogItem> items)
		{
			Toggle(Items.Intersect(items).ToList());
		}

		/// <summary>
		/// Asks for the bookmarked item to be found.
		/// </summary>
		internal void Find(LogItem item)
		{
			FindBookmark?.Invoke(item);
		}
	}
}
