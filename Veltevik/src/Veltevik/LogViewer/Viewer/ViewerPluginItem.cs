using System;

namespace Veltevik.LogViewer.Viewer
{
	/// <summary>
	/// The main window's own item among the plug-in items it keeps until it is disposed.
	/// </summary>
	internal sealed class ViewerPluginItem : IDisposable
	{
		private LogViewer viewer;

		private ViewerPluginItem(LogViewer viewer)
		{
			this.viewer = viewer;
		}

		internal static ViewerPluginItem Create(LogViewer viewer)
		{
			return new ViewerPluginItem(viewer);
		}

		public void Dispose()
		{
			viewer = null;
		}
	}
}
