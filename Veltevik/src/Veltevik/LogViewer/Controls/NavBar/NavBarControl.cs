using System;
using System.Drawing;
using System.Windows.Forms;
using Veltevik.LogViewer.Controls.NavBar;

namespace Veltevik.LogViewer.Controls.NavBar
{
	/// <summary>
	/// The narrow navigation bar beside the log grid: four arrows from top to bottom, for the
	/// previous filter, the previous entry, the next entry and the next filter.
	/// </summary>
	internal sealed class NavBarControl : Control
	{
		private NavBarManager manager;
		private Action[] actions;

		/// <summary>
		/// True while the bar should not repaint.
		/// </summary>
		public bool IgnorePaint { get; set; }

		/// <summary>
		/// Gives the bar its state and the commands it runs: previous filter, next filter,
		/// previous entry, what to do after each command, next entry.
		/// </summary>
		internal void Initialize(NavBarManager manager, params Action[] actions)
		{
			this.manager = manager;
			this.actions = actions;
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (actions == null || Height == 0)
				return;
			actions[new[] { 0, 2, 4, 1 }[Math.Min(3, e.Y * 4 / Height)]]();
			actions[3]();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (IgnorePaint)
				return;
			base.OnPaint(e);
			for (var zone = 0; zone < 4; zone++)
			{
				var middle = Height * (2 * zone + 1) / 8;
				var tip = zone < 2 ? -3 : 3;
				e.Graphics.FillPolygon(SystemBrushes.ControlDark, new[] { new Point(2, middle - tip), new Point(Width - 2, middle - tip), new Point(Width / 2, middle + tip) });
			}
		}
	}
}
