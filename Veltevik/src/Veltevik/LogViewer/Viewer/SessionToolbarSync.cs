using DevExpress.XtraBars;
using Veltevik.LogViewer.Filters;
using Veltevik.LogViewer.Log;

namespace Veltevik.LogViewer.Viewer
{
	/// <summary>
	/// Keeps the main window's toolbar in step with its session button: while it is checked, a
	/// session filter of the log shows the entries that arrive.
	/// </summary>
	internal sealed class SessionToolbarSync
	{
		private readonly LogViewer viewer;
		private readonly BarCheckItem session;
		private Filter sessionFilter;

		internal SessionToolbarSync(LogViewer viewer, BarCheckItem session)
		{
			this.viewer = viewer;
			this.session = session;
		}

		/// <summary>
		/// Starts a session on the current log when the button is checked, or ends it.
		/// </summary>
		internal void Toggle()
		{
			var logFile = viewer.CurrentLogFile;
			if (session.Checked && sessionFilter == null && logFile != null)
			{
				sessionFilter = new SessionFilter { FirstIndex = logFile.Items.Count }.GetFilter();
				viewer.Controller.AddFilter(logFile, sessionFilter);
			}
			else if (!session.Checked && sessionFilter != null)
			{
				var ended = sessionFilter;
				sessionFilter = null;
				if (viewer.Controller.IsOpen(ended))
					viewer.Controller.RemoveFilter(ended);
			}
		}

		/// <summary>
		/// The button is unchecked once the session's filter is closed.
		/// </summary>
		internal void Sync()
		{
			if (sessionFilter != null && !viewer.Controller.IsOpen(sessionFilter))
			{
				sessionFilter = null;
				session.Checked = false;
			}
		}
	}
}
