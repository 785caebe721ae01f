using System.Collections.Generic;
using System.Linq;
using Veltevik.LogViewer.Filters;

namespace Veltevik.LogViewer.Util
{
	/// <summary>
	/// A saved set of log files with their filters, categories, bookmarks and notes, and the
	/// highlights included in it.
	/// </summary>
	public sealed class Workspace
	{
		public string Name { get; set; }

		public List<Log> Logs { get; set; } = new List<Log>();

		public List<Highlight> Highlights { get; set; } = new List<Highlight>();

		/// <summary>
		/// A log file of a workspace.
		/// </summary>
		public sealed class Log
		{
			public string Path { get; set; }

			public string Category { get; set; }

			public List<SavedFilter> Filters { get; set; } = new List<SavedFilter>();

			public List<Bookmark> Bookmarks { get; set; } = new List<Bookmark>();
		}

		/// <summary>
		/// A highlight kept with a workspace, as its SearchHighlightCriteria holds it.
		/// </summary>
		public sealed class Highlight
		{
			public string Text { get; set; }

			public bool CaseSensitive { get; set; }

			public bool FindWholeWord { get; set; }

			public bool IsRegex { get; set; }

			public int ForeColorArgb { get; set; }

			public int BackColorArgb { get; set; }
		}

		/// <summary>
		/// A log entry marked in a workspace, by its place in its log.
		/// </summary>
		public sealed class Bookmark
		{
			public int Index { get; set; }

			public string Note { get; set; }
		}

		/// <summary>
		/// A filter with those below it, as a workspace or a template keeps it; Name is the name
		/// the user gave its node, or null.
		/// </summary>
		public sealed class SavedFilter
		{
			public string Name { get; set; }

			public FilterSettings Settings { get; set; }

			public List<SavedFilter> Filters { get; set; } = new List<SavedFilter>();
		}

		/// <summary>
		/// A saved filter tree that can be applied to another view.
		/// </summary>
		public sealed class Template
		{
			public string Name { get; set; }

			public SavedFilter Filter { get; set; }
		}
	}

	/// <summary>
	/// The saved workspaces.
	/// </summary>
	public sealed class WorkspaceList : List<Workspace>
	{
		public List<string> GetWorkspaceNames()
		{
			return this.Select(w => w.Name).ToList();
		}
	}
}
