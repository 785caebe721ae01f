using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Veltevik.LogViewer.Controls
{
	/// <summary>
	/// Edits a point in time and whether the entries up to it, not from it, are wanted.
	/// </summary>
	internal sealed class PointInTimeEditor : UserControl
	{
		private readonly TextEdit point = new TextEdit();
		private readonly CheckEdit backward = new CheckEdit { Text = "Entries up to this time" };
		private DateTime date;

		public PointInTimeEditor()
		{
			Controls.Add(RangeTimeEditor.Layout("Time:", point, string.Empty, backward));
		}

		internal bool IsBackwardLooking => backward.Checked;

		internal void SetDateTime(DateTime value, bool isBackwardLooking, bool resetDateTimeString)
		{
			date = value;
			backward.Checked = isBackwardLooking;
			if (resetDateTimeString)
				point.Text = value.ToString(RangeTimeEditor.Format);
		}

		/// <summary>
		/// The time entered; the last one set while the text is not a time.
		/// </summary>
		internal DateTime GetDateTime()
		{
			return RangeTimeEditor.TryParse(point.Text, out var value) ? value : date;
		}
	}
}
