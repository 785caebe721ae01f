using System;

namespace Veltevik.LogViewer.Viewer
{
	/// <summary>
	/// The main window's part in resolving the issues that IssueReporter reports.
	/// </summary>
	internal sealed class IssueResolver
	{
		private readonly LogViewer viewer;

		internal IssueResolver(LogViewer viewer)
		{
			this.viewer = viewer;
		}

		// Nothing reports such issues yet (the host key conflicts of remote servers are resolved
		// where they are met), so there is nothing for these callbacks to do.
		internal void First()
		{
		}

		internal void Second()
		{
		}

		internal void OnIssueResolution()
		{
		}
	}
}
