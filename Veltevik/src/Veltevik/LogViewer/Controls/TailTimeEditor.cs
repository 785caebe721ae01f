using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Veltevik.LogViewer.Controls
{
	/// <summary>
	/// Edits the length of a log's tail, as days.hours:minutes:seconds.
	/// </summary>
	internal sealed class TailTimeEditor : UserControl
	{
		private readonly TextEdit length = new TextEdit();
		private TimeSpan value;

		public TailTimeEditor()
		{
			Controls.Add(RangeTimeEditor.Layout("Last:", length));
		}

		internal void SetValue(TimeSpan span)
		{
			value = span;
			length.Text = span.ToString();
		}

		/// <summary>
		/// The length entered; the last one set while the text is not a time span.
		/// </summary>
		internal TimeSpan GetValue()
		{
			return TimeSpan.TryParse(length.Text, out var span) ? span : value;
		}
	}
}
