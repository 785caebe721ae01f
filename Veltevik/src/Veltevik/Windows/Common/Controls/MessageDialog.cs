/*
 * Passes every argument unchanged to the standard WinForms MessageBox and returns the button
 * chosen.
 */
using System.Windows.Forms;

namespace Veltevik.Windows.Common.Controls
{
	/// <summary>
	/// The program's message box.
	/// </summary>
	internal static class MessageDialog
	{
		internal static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(owner, text, caption, buttons, icon);
		}
	}
}
