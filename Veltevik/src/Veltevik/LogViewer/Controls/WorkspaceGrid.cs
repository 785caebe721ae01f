using System;
using System.Windows.Forms;

namespace Veltevik.LogViewer.Controls
{
	/// <summary>
	/// The start screen's list of saved workspaces; a double click opens one.
	/// </summary>
	internal sealed class WorkspaceGrid : UserControl
	{
		private readonly ListBox list = new ListBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None, IntegralHeight = false };

		public WorkspaceGrid()
		{
			Controls.Add(list);
			Controls.Add(new Label { Text = "Workspaces", Dock = DockStyle.Top, Padding = new Padding(6), AutoSize = true });
			list.DoubleClick += (s, e) =>
			{
				if (list.SelectedItem != null)
					OpenWorkspace?.Invoke(list.SelectedItem.ToString());
			};
		}

		public event Action<string> OpenWorkspace;

		/// <summary>
		/// Fills the list with the saved workspaces.
		/// </summary>
		internal void LoadWorkspaces()
		{
			list.Items.Clear();
			list.Items.AddRange(Veltevik.LogViewer.Settings.AppSettings.Current.Workspaces.GetWorkspaceNames().ToArray());
		}
	}
}
