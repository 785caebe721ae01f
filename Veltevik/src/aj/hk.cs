using System;

namespace aj
{
	using LogViewer = Veltevik.LogViewer.Viewer.LogViewer;

	/// <summary>
	/// The main window's part in resolving the issues that b.agu reports.
	/// </summary>
	internal sealed class hk
	{
		private readonly LogViewer viewer;

		internal hk(LogViewer viewer)
		{
			this.viewer = viewer;
		}

		// Nothing reports such issues yet (the host key conflicts of remote servers are resolved
		// where they are met), so there is nothing for these callbacks to do.
		internal void dke()
		{
		}

		internal void dkd()
		{
		}

		internal void dkh()
		{
		}
	}
}
