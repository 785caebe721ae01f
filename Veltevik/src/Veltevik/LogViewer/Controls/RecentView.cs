using System.Windows.Forms;

namespace Veltevik.LogViewer.Controls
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
			list.Click += (s, e) =>
			{
				if (list.SelectedItem != null)
					OpenFile?.Invoke(list.SelectedItem.ToString());
			};
		}

		/// <summary>
		/// Raised with the path of the file the user chose.
		/// </summary>
		public event System.Action<string> OpenFile;

		/// <summary>
		/// Lists the files, the newest first.
		/// </summary>
		internal void Show(System.Collections.Generic.IEnumerable<string> paths)
		{
			list.Items.Clear();
			foreach (var path in paths)
				list.Items.Add(path);
		}

		/// <summary>
		/// Lays the view out again for the window's current scale.
		/// </summary>
		internal void Rescale()
		{
			PerformLayout();
		}
	}
}
