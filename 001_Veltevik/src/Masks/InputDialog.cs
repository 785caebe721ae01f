using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Masks
{
	/// <summary>
	/// The program's prompt for a name or a note.
	/// </summary>
	internal sealed class InputDialog : XtraForm
	{
		private readonly TextEdit text;

		private InputDialog(string caption, string value, bool multiline)
		{
			Text = caption;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			ClientSize = new System.Drawing.Size(420, multiline ? 180 : 70);
			text = multiline ? new MemoEdit() : new TextEdit();
			text.Name = "text";
			text.Text = value;
			text.Dock = DockStyle.Fill;
			var ok = new SimpleButton { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
			var cancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
			var buttons = new PanelControl { Dock = DockStyle.Bottom, Height = 30, Padding = new Padding(4) };
			buttons.Controls.AddRange(new Control[] { ok, cancel });
			Controls.AddRange(new Control[] { text, buttons });
			AcceptButton = multiline ? null : ok;
			CancelButton = cancel;
		}

		/// <summary>
		/// The text the user entered, starting from value, or null when cancelled.
		/// </summary>
		internal static string Ask(IWin32Window owner, string caption, string value, bool multiline)
		{
			using (var dialog = new InputDialog(caption, value, multiline))
				return dialog.ShowDialog(owner) == DialogResult.OK ? dialog.text.Text : null;
		}
	}
}
