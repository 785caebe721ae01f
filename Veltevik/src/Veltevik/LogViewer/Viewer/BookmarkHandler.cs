using Veltevik.LogViewer.Log;

namespace Veltevik.LogViewer.Viewer
{
	/// <summary>
	/// Finds bookmarked and searched-for entries in the main window's logs.
	/// </summary>
	internal sealed class BookmarkHandler
	{
		private readonly LogViewer viewer;

		internal BookmarkHandler(LogViewer viewer)
		{
			this.viewer = viewer;
		}

		/// <summary>
		/// Shows the bookmarked item in the current view or, when that does not hold it, in its
		/// log.
		/// </summary>
		internal void ShowBookmark(LogItem item)
		{
			if (viewer.CurrentGrid?.SelectItem(item) != true)
				ShowInOrigin(item);
		}

		/// <summary>
		/// Shows the item in the log it was read from.
		/// </summary>
		internal void ShowInOrigin(LogItem item)
		{
			viewer.Controller.Select(item.LogFile);
			viewer.CurrentGrid?.SelectItem(item);
		}

		/// <summary>
		/// Shows a search result in its log.
		/// </summary>
		internal void ShowSearchResult(LogItem item)
		{
			ShowInOrigin(item);
		}
	}
}
