using System;
using Veltevik.LogViewer.Common;

namespace aj
{
	using LogViewer = Veltevik.LogViewer.Viewer.LogViewer;

	/// <summary>
	/// Shows the main window's notifications.
	/// </summary>
	internal sealed class hi
	{
		private readonly LogViewer viewer;

		internal hi(LogViewer viewer)
		{
			this.viewer = viewer;
		}

		/// <summary>
		/// Shows the new filter hits a notification reports.
		/// </summary>
		internal void djq(INotificationArgs args)
		{
			throw new NotImplementedException();
		}
	}
}
