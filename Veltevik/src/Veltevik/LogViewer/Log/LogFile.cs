using System.Collections.Generic;
using System.IO;
using Counting;
using DevExpress.XtraTreeList;
using Veltevik.LogViewer.Common;
using Veltevik.LogViewer.Settings;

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
		/// The columns the log's parser fills, once it is chosen.
		/// </summary>
		public List<FieldColumnInfo> Columns { get; internal set; } = new List<FieldColumnInfo>();

		/// <summary>
		/// The counts of the items read.
		/// </summary>
		public LogCounters Counters { get; } = new LogCounters();

		/// <summary>
		/// Why the last load failed, or null.
		/// </summary>
		public LogFileLoadException LoadError { get; internal set; }

		/// <summary>
		/// True while the file is being read.
		/// </summary>
		public bool Loading { get; internal set; }

		/// <summary>
		/// The category the user put the log in, or null; the tree shows it after the name.
		/// </summary>
		public string Category { get; internal set; }

		/// <summary>
		/// What is added to the dates of the log's entries.
		/// </summary>
		public System.TimeSpan TimeOffset { get; internal set; }

		/// <summary>
		/// True while what is appended to the file is read as it comes.
		/// </summary>
		public bool Tailing { get; internal set; }

		/// <summary>
		/// The parser configuration the file is read with, once it is chosen.
		/// </summary>
		public ParserConfiguration Configuration { get; internal set; }

		/// <summary>
		/// For a copy of a remote file, fetches it again; run before each read.
		/// </summary>
		public System.Action Fetch { get; internal set; }

		/// <summary>
		/// The parser the file is read with, once it is chosen.
		/// </summary>
		internal ILogParser Parser { get; set; }

		/// <summary>
		/// The file position up to which the file has been read.
		/// </summary>
		internal long ReadPosition { get; set; }

		/// <summary>
		/// The part of the file the log reads: from StartPosition to StopPosition.
		/// </summary>
		internal long StartPosition { get; set; }

		internal long StopPosition { get; set; } = long.MaxValue;

		/// <summary>
		/// The encoding the file is read with; null finds it from the file's byte order mark,
		/// else UTF-8.
		/// </summary>
		internal System.Text.Encoding Encoding { get; set; }

		/// <summary>
		/// Set when the log is closed, so that a read in progress stops.
		/// </summary>
		internal bool Closed { get; set; }

		/// <summary>
		/// The last item read, from which a tail filter starts.
		/// </summary>
		public LogItem TailEntry => Items.Count == 0 ? null : Items[Items.Count - 1];

		public bool IsInMemory()
		{
			return this is LogFileInMemory;
		}

		public bool IsDatabase()
		{
			return this is DatabaseLogFile;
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
			info.CellData = TreeNodeRoot.CellValue(this, Category == null ? Name : Name + " (" + Category + ")", info.Column.FieldName);
		}

		void TreeList.IVirtualTreeListData.VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info)
		{
			if (info.Column.FieldName == TreeNodeRoot.NameField && !string.IsNullOrWhiteSpace(info.NewCellData as string))
				Rename((string)info.NewCellData);
		}
	}
}
