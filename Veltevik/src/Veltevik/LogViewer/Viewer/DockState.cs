using DevExpress.XtraBars.Docking;

namespace Veltevik.LogViewer.Viewer
{
	/// <summary>
	/// The main window's dock panels: the navigation tree, the bookmark details and the search
	/// results. The navigation tree starts docked on the left and shown; the others start hidden
	/// until the user shows them.
	/// </summary>
	internal sealed class DockState
	{
		private readonly DockManager manager;

		internal DockState(DockManager manager, DockPanel navigation, DockPanel bookmarks, DockPanel searchResults)
		{
			this.manager = manager;
			Navigation = navigation;
			Bookmarks = bookmarks;
			SearchResults = searchResults;
			navigation.Dock = navigation.SavedDock;
			navigation.Width = navigation.OriginalSize.Width;
			navigation.Visibility = DockVisibility.Visible;
			// The search results share the bookmark details' edge of the window.
			searchResults.Dock = bookmarks.SavedDock;
		}

		internal DockPanel Navigation { get; }

		internal DockPanel Bookmarks { get; }

		internal DockPanel SearchResults { get; }
	}
}
