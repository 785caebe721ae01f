using System;
using System.Windows.Forms;
using Veltevik.LogViewer.Controls.NavBar;

namespace cp
{
	/// <summary>
	/// The narrow navigation bar beside the log grid.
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
		/// Gives the bar its state and the commands it runs.
		/// </summary>
		internal void mul(NavBarManager manager, params Action[] actions)
		{
			this.manager = manager;
			this.actions = actions;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (!IgnorePaint)
				base.OnPaint(e);
		}
	}
}
