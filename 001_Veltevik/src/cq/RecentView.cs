using System.Windows.Forms;

namespace cq
{
	/// <summary>
	/// The start screen's view of recently opened files.
	/// </summary>
	internal sealed class RecentView : UserControl
	{
		private readonly ListBox list = new ListBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None, IntegralHeight = false };

		public RecentView()
		{
			Controls.Add(list);
			Controls.Add(new Label { Text = "Recent Files", Dock = DockStyle.Top, Padding = new Padding(6), AutoSize = true });
		}

		/// <summary>
		/// Lays the view out again for the window's current scale.
		/// </summary>
		internal void nuk()
		{
			PerformLayout();
		}
	}
}
