using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using Veltevik.LogViewer.Log;
using Veltevik.LogViewer.Controls.LogGrid;

namespace Bookmarks
{
	/// <summary>
	/// The bookmark details panel: a grid of the bookmarked log items.
	/// </summary>
	internal sealed class BookmarkDetailView : UserControl
	{
		private BarAndDockingController controller;

		public BookmarkDetailView()
		{
			Grid = new LogItemGrid { Dock = DockStyle.Fill };
			Controls.Add(Grid);
		}

		internal LogItemGrid Grid { get; }

		/// <summary>
		/// Shows the bookmarked items, with their notes and the logs they come from.
		/// </summary>
		internal void ShowBookmarks(List<LogItem> items)
		{
			var view = Grid.MainView;
			if (view.Columns.Count == 0)
			{
				foreach (var field in new[] { "Date", "Level", "Message", "Note", "Log" })
					view.Columns.Add(new GridColumn { FieldName = field, Caption = field, Visible = true, VisibleIndex = view.Columns.Count, Width = field == "Message" ? 300 : 150 });
				view.Columns[0].DisplayFormat.FormatString = LogItem.DateFormat;
				view.LayoutChanged();
			}
			Grid.DataSource = items;
		}

		/// <summary>
		/// Sets the controller that gives the panel's bars their look.
		/// </summary>
		internal void SetBarController(BarAndDockingController controller)
		{
			this.controller = controller;
		}
	}
}
