using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Veltevik.LogViewer.Util.Syntax;
using Selection;
using Veltevik.LogViewer.Log;

namespace Veltevik.LogViewer.Viewer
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

		/// <summary>
		/// The highlights whose matches the text box shows in their colours.
		/// </summary>
		internal List<Veltevik.LogViewer.Common.SearchHighlightCriteria> Highlights { get; } = new List<Veltevik.LogViewer.Common.SearchHighlightCriteria>();

		/// <summary>
		/// How a single entry's message is shown: as it is, indented as XML or JSON, or with its
		/// numbers and symbols coloured.
		/// </summary>
		internal SyntaxType Syntax { get; set; } = SyntaxType.Unformatted;

		/// <summary>
		/// Shows the whole text of the items, one after another, with the highlights' matches.
		/// </summary>
		internal void Show(IEnumerable<LogItem> items)
		{
			var shown = items.ToList();
			textBox.Text = shown.Count == 1 ? Format(shown[0]) : string.Join(Environment.NewLine, shown.Select(i => i.Entry.OriginalLogEntry));
			if (Syntax == SyntaxType.Numbers)
			{
				foreach (Match match in Regex.Matches(textBox.Text, @"(\d+)|([^\w\s])"))
				{
					textBox.Select(match.Index, match.Length);
					textBox.SelectionColor = match.Groups[1].Success ? Color.Blue : Color.DarkRed;
				}
			}
			foreach (var range in GridRowPainting.RowStylePainter.FindHighlights(textBox.Text, Highlights))
			{
				textBox.Select(range.Item1, range.Item2);
				textBox.SelectionColor = System.Drawing.Color.FromArgb(range.Item3.ForeColorArgb);
				textBox.SelectionBackColor = System.Drawing.Color.FromArgb(range.Item3.BackColorArgb);
			}
			textBox.Select(0, 0);
		}

		/// <summary>
		/// The entry's text with the XML or JSON that its message holds from the first '<', or the
		/// first '{' or '[', indented; text that is not valid XML or JSON is shown as it is.
		/// </summary>
		private string Format(LogItem item)
		{
			var text = item.Entry.OriginalLogEntry;
			var message = item.Message ?? string.Empty;
			var start = Syntax == SyntaxType.Xml ? message.IndexOf('<') : Syntax == SyntaxType.Json ? message.IndexOfAny(new[] { '{', '[' }) : -1;
			if (start < 0 || !text.Contains(message))
				return text;
			try
			{
				var part = message.Substring(start);
				var indented = Syntax == SyntaxType.Xml ? XDocument.Parse(part).ToString() : JToken.Parse(part).ToString(Newtonsoft.Json.Formatting.Indented);
				return text.Replace(message, message.Substring(0, start) + Environment.NewLine + indented);
			}
			catch (Exception e) when (e is XmlException || e is JsonException)
			{
				return text;
			}
		}

		public void Dispose()
		{
		}
	}
}
