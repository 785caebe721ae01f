using System.Collections.Generic;
using System.IO;
using DevExpress.XtraTreeList;

namespace Veltevik.LogViewer.Log
{
	/// <summary>
	/// An open log: its source file, the items read from it and the filters made on it. It is a
	/// node of the tree, with its filters below it.
	/// </summary>
	internal class LogFile : TreeList.IVirtualTreeListData
	{
		internal LogFile(FileInfo file)
		{
			File = file;
			Name = file.Name;
		}

		public FileInfo File { get; }

		public string Name { get; private set; }

		public List<LogItem> Items { get; } = new List<LogItem>();

		public List<Filter> Filters { get; } = new List<Filter>();

		/// <summary>
		/// The last item read, from which a tail filter starts.
		/// </summary>
		public LogItem TailEntry => Items.Count == 0 ? null : Items[Items.Count - 1];

		public bool IsInMemory()
		{
			return false;
		}

		public bool IsDatabase()
		{
			return false;
		}

		public void Rename(string name)
		{
			Name = name;
		}

		public override string ToString()
		{
			return Name;
		}

		void TreeList.IVirtualTreeListData.VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info)
		{
			info.Children = Filters;
		}

		void TreeList.IVirtualTreeListData.VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info)
		{
			info.CellData = TreeNodeRoot.CellValue(this, Name, info.Column.FieldName);
		}

		void TreeList.IVirtualTreeListData.VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info)
		{
			if (info.Column.FieldName == TreeNodeRoot.NameField && !string.IsNullOrWhiteSpace(info.NewCellData as string))
				Rename((string)info.NewCellData);
		}
	}
}
