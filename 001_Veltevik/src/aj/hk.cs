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

		internal void dke() => throw new NotImplementedException();

		internal void dkd() => throw new NotImplementedException();

		internal void dkh() => throw new NotImplementedException();
	}
}
