using DevExpress.XtraBars;

namespace Selection
{
	/// <summary>
	/// The command that copies selected text.
	/// </summary>
	internal static class SelectionCommands
	{
		public static BarButtonItem CopyCommand;
	}
}
