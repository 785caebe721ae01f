using DevExpress.XtraTreeList.Columns;

namespace Veltevik.LogViewer.Viewer
{
	/// <summary>
	/// Keeps the notes of the main window's tree nodes.
	/// </summary>
	internal sealed class NoteManager
	{
		private readonly LogViewer viewer;
		private readonly TreeListColumn column;

		internal NoteManager(LogViewer viewer, TreeListColumn column)
		{
			this.viewer = viewer;
			this.column = column;
		}

		/// <summary>
		/// Shows the workspace's notes again.
		/// </summary>
		internal void RefreshNotes()
		{
			viewer.ShowBookmarks();
		}
	}
}
