using System;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Veltevik.LogViewer.Log;

namespace Veltevik.LogViewer.Viewer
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
		/// Focuses the node of the log file or filter.
		/// </summary>
		internal void Select(object node)
		{
			var found = tree.FindNode(n => Equals(n.GetValue(nodeColumn), node));
			if (found != null)
				tree.FocusedNode = found;
		}

		/// <summary>
		/// The log file or filter of the focused node, or null.
		/// </summary>
		internal object FocusedValue => tree.FocusedNode?.GetValue(nodeColumn);

		/// <summary>
		/// Adds a category that log files can be put in.
		/// </summary>
		internal void AddCategory(string category)
		{
			var settings = Veltevik.LogViewer.Settings.AppSettings.Current;
			if (!settings.Categories.Contains(category))
			{
				settings.Categories.Add(category);
				Veltevik.LogViewer.Settings.AppSettings.Save();
			}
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
