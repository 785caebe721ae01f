/*
 * Builds a modal form one row at a time. Callers add editors through Field, Choice or Add, keep
 * the returned controls, and read their values after Ask returns true. Fields added as required
 * are checked by the OK button, which sets DialogResult only when all of them pass.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Veltevik.FileSystem.Browser.Controls.Screens.Remote
{
	/// <summary>
	/// The editor of one settings entry: an editor per field below its caption, OK and Cancel. OK
	/// shows the error beside each required field left empty, and then the dialog stays.
	/// </summary>
	internal sealed class EntryEditor : XtraForm
	{
		private readonly Panel fields = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
		private readonly DXErrorProvider errors = new DXErrorProvider();
		/// <summary>
		/// Editors registered by Field with required set; they are checked in order on every OK
		/// click.
		/// </summary>
		private readonly List<TextEdit> required = new List<TextEdit>();

		internal EntryEditor(string caption)
		{
			Text = caption;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			ClientSize = new System.Drawing.Size(480, 360);
			var ok = new SimpleButton { Name = "btnOk", Text = "OK", Dock = DockStyle.Right };
			var check = new Veltevik.Windows.Common.Util.ErrorCollector(errors);
			ok.Click += (s, e) =>
			{
				required.ForEach(check.ClearValidation);
				// Count calls the check on every required field rather than stopping at the first
				// failure, so all empty fields show their errors together. The dialog closes only
				// when every call returns true.
				if (required.Count(edit => check.ValidationRequired(edit, edit.Name + " is required.")) == required.Count)
					DialogResult = DialogResult.OK;
			};
			var cancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
			var buttons = new PanelControl { Dock = DockStyle.Bottom, Height = 30, Padding = new Padding(4) };
			buttons.Controls.AddRange(new Control[] { ok, cancel });
			Controls.AddRange(new Control[] { fields, buttons });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		internal TextEdit Field(string caption, string value, bool required = false, bool password = false)
		{
			// The caption becomes the editor's Name, which the required-field error message uses.
			var edit = Add(caption, new TextEdit { Text = value, UseSystemPasswordChar = password });
			if (required)
				this.required.Add(edit);
			return edit;
		}

		internal ComboBox Choice(string caption, object value, params object[] values)
		{
			var edit = Add(caption, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
			edit.Items.AddRange(values);
			// Selects value only if it equals one of values; otherwise the list starts with no
			// selection.
			edit.SelectedItem = value;
			return edit;
		}

		internal T Add<T>(string caption, T edit) where T : Control
		{
			// One row a field, the caption left of its editor; the error shows right of it.
			var top = fields.Controls.Count == 0 ? 8 : fields.Controls[fields.Controls.Count - 1].Bottom + 6;
			edit.Name = caption;
			edit.SetBounds(140, top, 300, edit.Height);
			edit.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			fields.Controls.Add(new LabelControl { Text = caption, AutoSize = true, Location = new System.Drawing.Point(8, top + 3) });
			fields.Controls.Add(edit);
			return edit;
		}

		internal bool Ask(IWin32Window owner) => ShowDialog(owner) == DialogResult.OK;
	}
}
