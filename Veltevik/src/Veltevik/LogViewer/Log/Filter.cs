using System.Collections.Generic;
using System.Linq;
using Counting;
using DevExpress.XtraTreeList;
using Veltevik.LogViewer.Filters;

namespace Veltevik.LogViewer.Log
{
	/// <summary>
	/// A view of the items of a log file, or of another filter, that its settings keep. It is a
	/// node of the tree, below the view it filters, with its own filters below it.
	/// </summary>
	internal sealed class Filter : TreeList.IVirtualTreeListData
	{
		internal Filter(IFilterSettings settings)
		{
			Settings = settings;
		}

		public IFilterSettings Settings { get; internal set; }

		public LogFile LogFile { get; private set; }

		/// <summary>
		/// The filter this one filters, or null when it filters its log file.
		/// </summary>
		public Filter Parent { get; private set; }

		/// <summary>
		/// The name the user gave the node, or else its settings' name.
		/// </summary>
		public string Name => GivenName ?? ((INamed)Settings).GetName();

		/// <summary>
		/// The name the user gave the node, or null.
		/// </summary>
		internal string GivenName { get; set; }

		/// <summary>
		/// The items the filter keeps, in their order.
		/// </summary>
		public List<LogItem> Items { get; } = new List<LogItem>();

		public List<Filter> Filters { get; } = new List<Filter>();

		public LogCounters Counters { get; } = new LogCounters();

		/// <summary>
		/// Puts the filter below its parent, a log file or a filter, and takes the parent's items
		/// that it keeps.
		/// </summary>
		internal void Attach(object parent)
		{
			Parent = parent as Filter;
			LogFile = Parent?.LogFile ?? (LogFile)parent;
			(Parent?.Filters ?? LogFile.Filters).Add(this);
			Refresh();
		}

		/// <summary>
		/// Takes again the parent's items that the settings keep now.
		/// </summary>
		internal void Refresh()
		{
			Clear();
			Add(Parent?.Items ?? LogFile.Items);
		}

		/// <summary>
		/// Keeps those of the items that the settings keep, and hands them on to its filters; with
		/// notify, a notification reports the ones kept.
		/// </summary>
		internal void Add(IEnumerable<LogItem> items, bool notify = false)
		{
			var predicate = Settings.GetPredicate();
			var kept = items.Where(i => predicate(i)).ToList();
			Items.AddRange(kept);
			Counters.Count(kept);
			if (notify && kept.Count > 0)
				Settings.Notification?.Raise(this, kept);
			Filters.ForEach(f => f.Add(kept, notify));
		}

		/// <summary>
		/// Drops the items kept, here and below.
		/// </summary>
		internal void Clear()
		{
			Items.Clear();
			Counters.Reset();
			Filters.ForEach(f => f.Clear());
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
				GivenName = (string)info.NewCellData;
		}
	}
}
