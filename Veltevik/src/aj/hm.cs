using DevExpress.XtraTreeList.Columns;

namespace aj
{
	using LogViewer = Veltevik.LogViewer.Viewer.LogViewer;

	/// <summary>
	/// Keeps the notes of the main window's tree nodes.
	/// </summary>
	internal sealed class hm
	{
		private readonly LogViewer viewer;
		private readonly TreeListColumn column;

		internal hm(LogViewer viewer, TreeListColumn column)
		{
			this.viewer = viewer;
			this.column = column;
		}

		/// <summary>
		/// Shows the workspace's notes again.
		/// </summary>
		internal void dlf()
		{
			viewer.ShowBookmarks();
		}
	}
}
