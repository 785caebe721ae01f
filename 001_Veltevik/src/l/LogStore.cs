using System;
using Selection;
using Veltevik.LogViewer.Viewer;

namespace l
{
	/// <summary>
	/// Shows the selected log entries in the entry text box.
	/// </summary>
	internal sealed class LogStore : IDisposable
	{
		private readonly LogViewer viewer;
		private readonly LogItemTextBox textBox;

		internal LogStore(LogViewer viewer, LogItemTextBox textBox)
		{
			this.viewer = viewer;
			this.textBox = textBox;
		}

		public void Dispose()
		{
		}
	}
}
