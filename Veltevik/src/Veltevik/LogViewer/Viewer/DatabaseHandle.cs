using System;
using System.Windows.Forms;

namespace Veltevik.LogViewer.Viewer
{
	/// <summary>
	/// The main window's connection to database log sources, polled by its timer.
	/// </summary>
	internal sealed class DatabaseHandle : IDisposable
	{
		private readonly LogViewer viewer;
		private readonly Timer timer;

		internal DatabaseHandle(LogViewer viewer, Timer timer)
		{
			this.viewer = viewer;
			this.timer = timer;
		}

		/// <summary>
		/// Called when the window's DPI changes.
		/// </summary>
		internal void Rescale()
		{
		}

		public void Dispose()
		{
			timer.Dispose();
		}
	}
}
