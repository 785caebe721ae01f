using System;
using Veltevik.LogViewer.Log;

namespace Veltevik.LogViewer.Viewer.Core
{
	/// <summary>
	/// The main window's filter commands.
	/// </summary>
	internal sealed class FilterManagement
	{
		private readonly LogViewer viewer;

		internal FilterManagement(LogViewer viewer)
		{
			this.viewer = viewer;
		}

		/// <summary>
		/// Adds a filter of the current log that shows the entries from item on.
		/// </summary>
		internal void CreateTailFilter(LogItem item)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The navigation bar's commands: show the previous and next filter, the previous and next
		/// matching entry.
		/// </summary>
		internal void cwl() => throw new NotImplementedException();

		internal void cwm() => throw new NotImplementedException();

		internal void cwn() => throw new NotImplementedException();

		internal void cwo() => throw new NotImplementedException();
	}
}
