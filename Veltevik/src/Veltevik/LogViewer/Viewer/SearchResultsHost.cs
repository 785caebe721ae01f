using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraTab;
using Veltevik.LogViewer.Controls.LogGrid;
using Veltevik.LogViewer.Log;

namespace Veltevik.LogViewer.Viewer
{
	/// <summary>
	/// Hosts the search results tabs in their dock panel.
	/// </summary>
	internal sealed class SearchResultsHost
	{
		private readonly XtraTabControl tabs;
		private readonly DockPanel panel;
		private readonly BarCheckItem showButton;

		internal SearchResultsHost(XtraTabControl tabs, DockPanel panel, BarCheckItem showButton)
		{
			this.tabs = tabs;
			this.panel = panel;
			this.showButton = showButton;
		}

		public event KeyEventHandler HandleFloatingWindowKeyDown;

		/// <summary>
		/// Raised with a search result the user wants to see in its log.
		/// </summary>
		public event Action<LogItem> FindLogItem;

		private readonly Dictionary<Filter, LogItemGrid> results = new Dictionary<Filter, LogItemGrid>();

		/// <summary>
		/// Shows the filter's entries on a tab of their own, and the panel; a double click on one
		/// asks for it to be found.
		/// </summary>
		internal void Add(Filter filter)
		{
			if (!results.TryGetValue(filter, out var grid))
			{
				grid = new LogItemGrid { Dock = DockStyle.Fill };
				grid.Show(filter.LogFile, filter.Items);
				grid.FindBookmark += item => FindLogItem?.Invoke(item);
				var page = new XtraTabPage { Text = filter.LogFile.Name + " / " + filter.Name };
				page.Controls.Add(grid);
				tabs.TabPages.Add(page);
				results.Add(filter, grid);
			}
			tabs.SelectedTab = (TabPage)grid.Parent;
			tabs.Visible = true;
			tabs.BringToFront();
			showButton.Checked = true;
		}

		/// <summary>
		/// Takes the filter's tab away.
		/// </summary>
		internal void Remove(Filter filter)
		{
			if (results.TryGetValue(filter, out var grid))
			{
				results.Remove(filter);
				grid.Parent.Dispose();
				tabs.Visible = results.Count > 0;
			}
		}

		/// <summary>
		/// Shows the entries that the results' filters hold now.
		/// </summary>
		internal void RefreshRows()
		{
			foreach (var grid in results.Values)
				grid.RefreshRows();
		}
	}
}
