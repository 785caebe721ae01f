using System;
using DevExpress.XtraBars;

namespace Veltevik.LogViewer.Viewer.Basic
{
	/// <summary>
	/// The program's version and its check for updates, behind the Check for Updates button.
	/// </summary>
	internal sealed class VersionManagement : IDisposable
	{
		private readonly LogViewer viewer;
		private readonly BarButtonItem checkForUpdates;

		internal VersionManagement(LogViewer viewer, BarButtonItem checkForUpdates)
		{
			this.viewer = viewer;
			this.checkForUpdates = checkForUpdates;
		}

		public void Dispose()
		{
		}
	}
}
