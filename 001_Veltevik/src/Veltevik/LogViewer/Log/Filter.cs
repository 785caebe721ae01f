using System;
using System.Collections.Generic;
using DevExpress.XtraTreeList;

namespace Veltevik.LogViewer.Log
{
	/// <summary>
	/// A view of the items of a log file that a predicate keeps. It is a node of the tree, below
	/// its log file.
	/// </summary>
	internal sealed class Filter : TreeList.IVirtualTreeListData
	{
		private readonly Predicate<LogItem> predicate;

		internal Filter(LogFile logFile, string name, Predicate<LogItem> predicate)
		{
			LogFile = logFile;
			Name = name;
			this.predicate = predicate;
		}

		public LogFile LogFile { get; }

		public string Name { get; }

		/// <summary>
		/// The items of the log file that the filter keeps, in their order.
		/// </summary>
		public List<LogItem> Items => LogFile.Items.FindAll(predicate);

		public override string ToString()
		{
			return Name;
		}

		void TreeList.IVirtualTreeListData.VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info)
		{
		}

		void TreeList.IVirtualTreeListData.VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info)
		{
			info.CellData = TreeNodeRoot.CellValue(this, Name, info.Column.FieldName);
		}

		void TreeList.IVirtualTreeListData.VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info)
		{
		}
	}
}
