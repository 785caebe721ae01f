/*
 * Counts a list of log entries per level and per slice of their time span, and paints both counts
 * as bar charts. ShowItems fills Levels and Times and then invalidates the form. OnPaint splits
 * the client area into two halves and hands each list to DrawBars.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Veltevik.LogViewer.Log;

namespace Counting
{
	/// <summary>
	/// The report of a view's entries: bars of their counts per level and per tenth of the time
	/// they span.
	/// </summary>
	internal sealed class ReportForm : XtraForm
	{
		private const int Intervals = 10;

		public ReportForm()
		{
			Text = "Report";
			ShowInTaskbar = false;
			ClientSize = new Size(560, 420);
			DoubleBuffered = true;
			ResizeRedraw = true;
		}

		internal List<KeyValuePair<string, int>> Levels { get; private set; } = new List<KeyValuePair<string, int>>();

		internal List<KeyValuePair<string, int>> Times { get; private set; } = new List<KeyValuePair<string, int>>();

		/// <summary>
		/// Counts the entries and draws the report anew.
		/// </summary>
		internal void ShowItems(string title, List<LogItem> items)
		{
			Text = "Report: " + title;
			// Only these five levels are counted, so an entry with any other LogLevel appears in
			// no bar.
			Levels = new[] { LogLevel.Debug, LogLevel.Info, LogLevel.Warn, LogLevel.Error, LogLevel.Fatal }
				.Select(l => new KeyValuePair<string, int>(l.ToString(), items.Count(i => i.LogLevel == l))).ToList();
			Times = new List<KeyValuePair<string, int>>();
			if (items.Count > 0)
			{
				var first = items.Min(i => i.Date);
				// The span is cut into Intervals steps, each one tick longer than a tenth, so the
				// latest entry lands in the last slice: a span of 100 ticks gives a step of 11,
				// and the slices cover 0 to 110.
				var step = new TimeSpan(Math.Max(1, (items.Max(i => i.Date) - first).Ticks / Intervals + 1));
				for (var n = 0; n < Intervals; n++)
				{
					var start = first + new TimeSpan(step.Ticks * n);
					// Each slice includes its start and excludes its end, and is labelled with its
					// start time.
					Times.Add(new KeyValuePair<string, int>(start.ToString("HH:mm:ss"), items.Count(i => i.Date >= start && i.Date < start + step)));
				}
			}
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			var half = ClientSize.Height / 2;
			DrawBars(e.Graphics, "Entries per level", Levels, new Rectangle(10, 10, ClientSize.Width - 20, half - 20));
			DrawBars(e.Graphics, "Entries per interval", Times, new Rectangle(10, half + 10, ClientSize.Width - 20, half - 20));
		}

		private void DrawBars(Graphics graphics, string title, List<KeyValuePair<string, int>> bars, Rectangle bounds)
		{
			graphics.DrawString(title, Font, SystemBrushes.ControlText, bounds.Location);
			if (bars.Count == 0)
				return;
			// This is at least 1, so a list of all zeros draws empty bars instead of dividing by
			// zero.
			var most = Math.Max(1, bars.Max(b => b.Value));
			var width = bounds.Width / bars.Count;
			var top = bounds.Top + 2 * Font.Height;
			var height = bounds.Bottom - 2 * Font.Height - top;
			for (var n = 0; n < bars.Count; n++)
			{
				// The scaling is integer: with a height of 100, a value of 3 and a largest value
				// of 7, the bar is 42 pixels high.
				var bar = height * bars[n].Value / most;
				var x = bounds.Left + n * width;
				graphics.FillRectangle(Brushes.SteelBlue, x + 4, top + height - bar, width - 8, bar);
				graphics.DrawString(bars[n].Value.ToString(), Font, SystemBrushes.ControlText, x + 4, top + height - bar - Font.Height);
				graphics.DrawString(bars[n].Key, Font, SystemBrushes.ControlText, new RectangleF(x, top + height + 2, width, 2 * Font.Height));
			}
		}
	}
}
