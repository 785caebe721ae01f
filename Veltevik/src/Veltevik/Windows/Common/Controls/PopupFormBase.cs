using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Veltevik.Windows.Common.Controls
{
	/// <summary>
	/// A dialog that pops up over its owner: centred on it, kept out of the taskbar, and closed
	/// with Cancel by the Escape key.
	/// </summary>
	public class PopupFormBase : XtraForm
	{
		public PopupFormBase()
		{
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			KeyPreview = true;
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				DialogResult = DialogResult.Cancel;
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}
	}
}
