using System;

namespace Veltevik.LogViewer.Viewer
{
	/// <summary>
	/// Follows the loads in progress and reports when they are all done.
	/// </summary>
	internal sealed class LoadManager : IDisposable
	{
		public event EventHandler LoadComplete;

		public void Dispose()
		{
			LoadComplete = null;
		}
	}
}
