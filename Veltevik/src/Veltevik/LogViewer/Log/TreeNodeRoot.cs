using System.Collections.Generic;
using DevExpress.XtraTreeList;

namespace Veltevik.LogViewer.Log
{
	/// <summary>
	/// The top of the tree of open log files and their filters, which the main window's tree
	/// shows.
	/// </summary>
	internal sealed class TreeNodeRoot : TreeList.IVirtualTreeListData
	{
		internal const string NameField = "Name";
		internal const string NodeField = "Node";

		public List<LogFile> Children { get; } = new List<LogFile>();

		/// <summary>
		/// The value a node shows in the column named field: its name, or the node itself.
		/// </summary>
		internal static object CellValue(object node, string name, string field)
		{
			return field == NameField ? name : field == NodeField ? node : null;
		}

		void TreeList.IVirtualTreeListData.VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info)
		{
			info.Children = Children;
		}

		void TreeList.IVirtualTreeListData.VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info)
		{
		}

		void TreeList.IVirtualTreeListData.VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info)
		{
		}
	}
}
