using System;
using Veltevik.LogViewer.Log;

namespace aj
{
	using LogViewer = Veltevik.LogViewer.Viewer.LogViewer;

	/// <summary>
	/// Finds bookmarked and searched-for entries in the main window's logs.
	/// </summary>
	internal sealed class hh
	{
		private readonly LogViewer viewer;

		internal hh(LogViewer viewer)
		{
			this.viewer = viewer;
		}

		/// <summary>
		/// Shows the bookmarked item in its log.
		/// </summary>
		internal void dji(LogItem item)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Shows a search result in its log.
		/// </summary>
		internal void djj(LogItem item)
		{
			throw new NotImplementedException();
		}
	}
}
