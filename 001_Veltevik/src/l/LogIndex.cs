using System;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Veltevik.LogViewer.Log;
using Veltevik.LogViewer.Viewer;

namespace l
{
	/// <summary>
	/// The tree of open log files and filters.
	/// </summary>
	internal sealed class LogIndex
	{
		private readonly LogViewer viewer;
		private readonly TreeList tree;
		private readonly TreeListColumn nodeColumn;

		internal LogIndex(LogViewer viewer, TreeList tree, TreeListColumn nodeColumn)
		{
			this.viewer = viewer;
			this.tree = tree;
			this.nodeColumn = nodeColumn;
		}

		/// <summary>
		/// Shows the log file's node as it now is.
		/// </summary>
		internal void RefreshNode(LogFile logFile)
		{
			if (!tree.IsDisposed)
				tree.RefreshDataSource();
		}

		/// <summary>
		/// Adds a category that log files can be put in.
		/// </summary>
		internal void deb(string category)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Lets go of the tree's data as the window closes.
		/// </summary>
		internal void Shutdown()
		{
			if (!tree.IsDisposed)
				tree.DataSource = null;
		}
	}
}
