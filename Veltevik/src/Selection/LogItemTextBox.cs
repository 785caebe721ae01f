using System.Windows.Forms;

namespace Selection
{
	/// <summary>
	/// Shows the whole text of the selected log entries.
	/// </summary>
	internal sealed class LogItemTextBox : RichTextBox
	{
	}
}
