using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Veltevik.LogViewer.Controls
{
	/// <summary>
	/// Edits a range of dates and times; the masks and images are shared by every editor.
	/// </summary>
	internal sealed class RangeTimeEditor : UserControl
	{
		public static string DateMask;
		public static string TimeMask;
		public static ImageList Images;

		private readonly TextEdit start = new TextEdit();
		private readonly TextEdit end = new TextEdit();
		private readonly DXErrorProvider errors = new DXErrorProvider();

		public RangeTimeEditor()
		{
			Controls.Add(Layout("From:", start, "To:", end));
		}

		/// <summary>
		/// The format of a date and time, from the two masks.
		/// </summary>
		internal static string Format => DateMask + " " + TimeMask;

		/// <summary>
		/// A table with each caption beside the control after it.
		/// </summary>
		internal static TableLayoutPanel Layout(params object[] captionsAndControls)
		{
			var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
			table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			for (var i = 0; i < captionsAndControls.Length; i += 2)
			{
				table.Controls.Add(new Label { Text = (string)captionsAndControls[i], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i / 2);
				var control = (Control)captionsAndControls[i + 1];
				control.Dock = DockStyle.Fill;
				table.Controls.Add(control, 1, i / 2);
			}
			return table;
		}

		internal static bool TryParse(string text, out DateTime value)
		{
			return DateTime.TryParseExact(text?.Trim(), Format, null, System.Globalization.DateTimeStyles.None, out value);
		}

		internal void SetRange(DateTime from, DateTime to)
		{
			start.Text = from.ToString(Format);
			end.Text = to.ToString(Format);
		}

		/// <summary>
		/// Whether both ends are dates and the end is not before the start; if not, the error is
		/// shown beside the editor at fault.
		/// </summary>
		internal bool ValidateInputs()
		{
			var validStart = TryParse(start.Text, out var from);
			var endError = !TryParse(end.Text, out var to) ? "Enter the end as " + Format + "."
				: validStart && to < from ? "The end must not be before the start." : null;
			errors.SetError(start, validStart ? null : "Enter the start as " + Format + ".");
			errors.SetError(end, endError);
			return validStart && endError == null;
		}

		internal DateTime GetStartDateTime()
		{
			TryParse(start.Text, out var value);
			return value;
		}

		internal DateTime GetEndDateTime()
		{
			TryParse(end.Text, out var value);
			return value;
		}
	}
}
