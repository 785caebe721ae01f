using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraTab;
using Veltevik.LogViewer.Log;

namespace Cancellation
{
	/// <summary>
	/// Hosts the search results tabs in their dock panel.
	/// </summary>
	internal sealed class qk
	{
		private readonly XtraTabControl tabs;
		private readonly DockPanel panel;
		private readonly BarCheckItem showButton;

		internal qk(XtraTabControl tabs, DockPanel panel, BarCheckItem showButton)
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
	}
}
