using System;
using System.Collections.Generic;
using System.Linq;
using Selection;
using Veltevik.LogViewer.Log;

namespace l
{
	using LogViewer = Veltevik.LogViewer.Viewer.LogViewer;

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

		/// <summary>
		/// Shows the whole text of the items, one after another.
		/// </summary>
		internal void Show(IEnumerable<LogItem> items)
		{
			textBox.Text = string.Join(Environment.NewLine, items.Select(i => i.Entry.OriginalLogEntry));
		}

		public void Dispose()
		{
		}
	}
}
