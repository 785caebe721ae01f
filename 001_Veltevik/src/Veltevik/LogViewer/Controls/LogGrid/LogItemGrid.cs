using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using Veltevik.LogViewer.Log;

namespace Veltevik.LogViewer.Controls.LogGrid
{
	/// <summary>
	/// The grid that shows log items.
	/// </summary>
	internal sealed class LogItemGrid : GridControl
	{
		public event Action<LogItem> FindBookmark;
		public event Action<Control, Point, LogItem> ShowPopup;
		public event KeyEventHandler HandleFloatingWindowKeyDown;
	}
}
