using System;

namespace aj
{
	using LogViewer = Veltevik.LogViewer.Viewer.LogViewer;

	/// <summary>
	/// The main window's own item among the plug-in items it keeps until it is disposed.
	/// </summary>
	internal sealed class hj : IDisposable
	{
		private LogViewer viewer;

		private hj(LogViewer viewer)
		{
			this.viewer = viewer;
		}

		internal static hj djv(LogViewer viewer)
		{
			return new hj(viewer);
		}

		public void Dispose()
		{
			viewer = null;
		}
	}
}
