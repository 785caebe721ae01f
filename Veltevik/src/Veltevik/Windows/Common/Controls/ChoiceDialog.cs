using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Veltevik.Windows.Common.Controls
{
	/// <summary>
	/// The program's prompt to check some of a list of items.
	/// </summary>
	internal sealed class ChoiceDialog : XtraForm
	{
		private readonly CheckedListBox choices = new CheckedListBox { Name = "choices", Dock = DockStyle.Fill, CheckOnClick = true };

		private ChoiceDialog(string caption, IEnumerable<object> items, ICollection<object> checkedItems, Func<object, string> text)
		{
			if (text != null)
			{
				choices.FormattingEnabled = true;
				choices.Format += (s, e) => e.Value = text(e.ListItem);
			}
			Text = caption;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			ClientSize = new System.Drawing.Size(420, 260);
			foreach (var item in items)
				choices.Items.Add(item, checkedItems.Contains(item));
			var ok = new SimpleButton { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
			var cancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
			var buttons = new PanelControl { Dock = DockStyle.Bottom, Height = 30, Padding = new Padding(4) };
			buttons.Controls.AddRange(new Control[] { ok, cancel });
			Controls.AddRange(new Control[] { choices, buttons });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		/// <summary>
		/// The items the user checked, starting with checkedItems, or null when cancelled; text
		/// gives the text an item is shown with, when it is not the item's own.
		/// </summary>
		internal static List<object> Ask(IWin32Window owner, string caption, IEnumerable<object> items, ICollection<object> checkedItems, Func<object, string> text = null)
		{
			using (var dialog = new ChoiceDialog(caption, items, checkedItems, text))
				return dialog.ShowDialog(owner) == DialogResult.OK ? dialog.choices.CheckedItems.Cast<object>().ToList() : null;
		}
	}
}
