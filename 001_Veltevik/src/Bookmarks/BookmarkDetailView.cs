using System.Windows.Forms;
using DevExpress.XtraBars;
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
		/// Sets the controller that gives the panel's bars their look.
		/// </summary>
		internal void ovc(BarAndDockingController controller)
		{
			this.controller = controller;
		}
	}
}
