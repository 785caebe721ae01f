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
		/// The highlights whose matches the text box shows in their colours.
		/// </summary>
		internal List<Veltevik.LogViewer.Common.SearchHighlightCriteria> Highlights { get; } = new List<Veltevik.LogViewer.Common.SearchHighlightCriteria>();

		/// <summary>
		/// Shows the whole text of the items, one after another, with the highlights' matches.
		/// </summary>
		internal void Show(IEnumerable<LogItem> items)
		{
			textBox.Text = string.Join(Environment.NewLine, items.Select(i => i.Entry.OriginalLogEntry));
			foreach (var range in GridRowPainting.RowStylePainter.FindHighlights(textBox.Text, Highlights))
			{
				textBox.Select(range.Item1, range.Item2);
				textBox.SelectionColor = System.Drawing.Color.FromArgb(range.Item3.ForeColorArgb);
				textBox.SelectionBackColor = System.Drawing.Color.FromArgb(range.Item3.BackColorArgb);
			}
			textBox.Select(0, 0);
		}

		public void Dispose()
		{
		}
	}
}
