using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using GridRowPainting;
using GridStyling;
using Veltevik.LogViewer.Common;
using Veltevik.LogViewer.Log;
using Veltevik.LogViewer.Settings;

namespace Veltevik.LogViewer.Controls.LogGrid
{
	/// <summary>
	/// The grid that shows a log's items: a column for each field the log's parser fills, rows
	/// coloured by level and painted by a RowStylePainter.
	/// </summary>
	internal sealed class LogItemGrid : GridControl
	{
		/// <summary>
		/// The grid field that shows each element type, and its width when the column sets none.
		/// </summary>
		private static readonly Dictionary<ElementType, Tuple<string, int>> Fields = new Dictionary<ElementType, Tuple<string, int>>
		{
			{ ElementType.Date, Tuple.Create("Date", 170) },
			{ ElementType.Thread, Tuple.Create("Thread", 70) },
			{ ElementType.Priority, Tuple.Create("Level", 70) },
			{ ElementType.Logger, Tuple.Create("Logger", 160) },
			{ ElementType.Message, Tuple.Create("Message", 400) },
		};

		private readonly GridRowStyleSource styleSource = new GridRowStyleSource();
		private readonly HashSet<string> levelKeys = new HashSet<string>();
		private int scannedItems;
		private RowStylePainter painter;

		public LogItemGrid()
		{
			MultiSelect = true;
		}

		public event Action<LogItem> FindBookmark;
		public event Action<Control, Point, LogItem> ShowPopup;
		public event KeyEventHandler HandleFloatingWindowKeyDown;

		/// <summary>
		/// Raised when the selected rows change.
		/// </summary>
		public event Action SelectedItemsChanged;

		internal LogFile LogFile { get; private set; }

		/// <summary>
		/// The log's columns that the grid shows, as they were when it was shown.
		/// </summary>
		internal List<FieldColumnInfo> ShownColumns { get; private set; }

		/// <summary>
		/// The highlights whose matches the grid paints.
		/// </summary>
		internal List<SearchHighlightCriteria> Highlights => styleSource.Highlights;

		/// <summary>
		/// The selected items, in the grid's order.
		/// </summary>
		internal List<LogItem> SelectedItems
		{
			get
			{
				var rows = new List<int>();
				foreach (DataGridViewRow row in SelectedRows)
					rows.Add(row.Index);
				rows.Sort();
				return rows.Select(MainView.GetRow).OfType<LogItem>().ToList();
			}
		}

		/// <summary>
		/// The text of the focused cell, or null.
		/// </summary>
		internal string FocusedCellText => CurrentCell?.FormattedValue?.ToString();

		/// <summary>
		/// Shows the log's items, or those of its view given, with a column for each field its
		/// parser fills.
		/// </summary>
		internal void Show(LogFile logFile, List<LogItem> items = null)
		{
			LogFile = logFile;
			ShownColumns = logFile.Columns;
			var view = MainView;
			view.Columns.Clear();
			// A merge shows first where each entry came from.
			if (logFile is LogFileInMemory merge && merge.Sources.Count > 0)
				view.Columns.Add(new GridColumn { FieldName = "Log", Caption = "Log", Visible = true, VisibleIndex = 0, Width = 120 });
			foreach (var column in logFile.Columns)
			{
				if (!Fields.TryGetValue(column.Type, out var field) || view.Columns[field.Item1] != null)
					continue;
				var gridColumn = new GridColumn { FieldName = field.Item1, Caption = column.Caption ?? field.Item1, Visible = column.Visible && !AppSettings.Current.Options.HiddenColumns.Contains(field.Item1), VisibleIndex = view.Columns.Count, Width = column.GetWidth(field.Item2) };
				if (column.IsDate())
					gridColumn.DisplayFormat.FormatString = LogItem.DateFormat;
				view.Columns.Add(gridColumn);
			}
			view.PreviewFieldName = "Message";
			view.OptionsView.ShowPreview = AppSettings.Current.Options.GridPreview;
			levelKeys.Clear();
			scannedItems = 0;
			// The painter is made once: it follows later column changes through the view's Layout
			// event.
			if (painter == null)
				painter = new RowStylePainter(view, styleSource, AppSettings.Current.ColorSet);
			else
				view.LayoutChanged();
			DevExpress.Utils.Paint.MultiColorDrawStringParams.MaxTextLength = AppSettings.Current.Options.MessageSize;
			DataSource = items ?? logFile.Items;
			RefreshRows();
		}

		/// <summary>
		/// Shows the rows the log holds now, with a colour rule for each level key among them.
		/// Only the items added since the last call are looked at for new keys; after the log's
		/// items were cleared, all of them are. A grid shown before the log's columns were known
		/// is shown again with them.
		/// </summary>
		internal void RefreshRows()
		{
			if (LogFile != null && ShownColumns != LogFile.Columns && LogFile.Columns.Count > 0)
			{
				Show(LogFile, DataSource as List<LogItem>);
				return;
			}
			RefreshDataSource();
			if (LogFile == null)
				return;
			var count = levelKeys.Count;
			if (scannedItems > LogFile.Items.Count)
				scannedItems = 0;
			for (; scannedItems < LogFile.Items.Count; scannedItems++)
				if (LogFile.Items[scannedItems].Level != null)
					levelKeys.Add(LogFile.Items[scannedItems].Level);
			if (count == levelKeys.Count && count > 0)
				return;
			var builder = new LevelStyleBuilder(MainView.Columns["Level"], levelKeys.ToArray());
			MainView.FormatConditions.Clear();
			MainView.FormatConditions.AddRange(builder.BuildConditions(AppSettings.Current.ColorSet));
			Invalidate();
		}

		/// <summary>
		/// Selects and shows the row of the item; false when the grid does not show it.
		/// </summary>
		internal bool SelectItem(LogItem item)
		{
			for (var row = 0; row < MainView.RowCount; row++)
			{
				if (MainView.GetRow(row) == item && ColumnCount > 0)
				{
					ClearSelection();
					CurrentCell = this[0, row];
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Selects the first row before (step -1) or after (step 1) the focused one whose item
		/// matches.
		/// </summary>
		internal void SelectNext(Predicate<LogItem> match, int step)
		{
			for (var row = (CurrentCell?.RowIndex ?? -1) + step; row >= 0 && row < MainView.RowCount; row += step)
			{
				if (MainView.GetRow(row) is LogItem item && match(item))
				{
					SelectItem(item);
					return;
				}
			}
		}

		/// <summary>
		/// A double click asks for the entry to be found, a right click for its menu.
		/// </summary>
		protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
		{
			base.OnCellMouseClick(e);
			if (e.Button == MouseButtons.Right && MainView.GetRow(e.RowIndex) is LogItem item)
				ShowPopup?.Invoke(this, PointToClient(Cursor.Position), item);
		}

		protected override void OnCellMouseDoubleClick(DataGridViewCellMouseEventArgs e)
		{
			base.OnCellMouseDoubleClick(e);
			if (MainView.GetRow(e.RowIndex) is LogItem item)
				FindBookmark?.Invoke(item);
		}

		/// <summary>
		/// A bookmarked row is marked at its left edge.
		/// </summary>
		protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
		{
			base.OnRowPostPaint(e);
			if (MainView.GetRow(e.RowIndex) is LogItem item && item.Bookmarked)
				e.Graphics.FillRectangle(Brushes.RoyalBlue, e.RowBounds.X, e.RowBounds.Y, 5, e.RowBounds.Height);
		}

		protected override void OnSelectionChanged(EventArgs e)
		{
			base.OnSelectionChanged(e);
			SelectedItemsChanged?.Invoke();
		}
	}
}
