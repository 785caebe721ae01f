using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Veltevik.Windows.Common.Controls
{
	/// <summary>
	/// The program's prompt for a name or a note.
	/// </summary>
	internal sealed class InputDialog : XtraForm
	{
		private readonly TextEdit text;
		private readonly DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errors = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();

		private InputDialog(string caption, string value, bool multiline, string required)
		{
			Text = caption;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			ClientSize = new System.Drawing.Size(420, multiline ? 180 : 70);
			text = multiline ? new MemoEdit() : new TextEdit();
			text.Name = "text";
			text.Text = value;
			text.Dock = DockStyle.Fill;
			var ok = new SimpleButton { Name = "btnOk", Text = "OK", Dock = DockStyle.Right };
			ok.Click += (s, e) =>
			{
				// A required value left empty shows its error, and the dialog stays.
				errors.SetError(text, string.IsNullOrWhiteSpace(text.Text) ? required : null);
				if (required == null || !string.IsNullOrWhiteSpace(text.Text))
					DialogResult = DialogResult.OK;
			};
			var cancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
			var buttons = new PanelControl { Dock = DockStyle.Bottom, Height = 30, Padding = new Padding(4) };
			buttons.Controls.AddRange(new Control[] { ok, cancel });
			Controls.AddRange(new Control[] { text, buttons });
			AcceptButton = multiline ? null : ok;
			CancelButton = cancel;
		}

		/// <summary>
		/// The text the user entered, starting from value, or null when cancelled; with required,
		/// an empty text shows that error instead.
		/// </summary>
		internal static string Ask(IWin32Window owner, string caption, string value, bool multiline, string required = null)
		{
			using (var dialog = new InputDialog(caption, value, multiline, required))
				return dialog.ShowDialog(owner) == DialogResult.OK ? dialog.text.Text : null;
		}
	}
}
