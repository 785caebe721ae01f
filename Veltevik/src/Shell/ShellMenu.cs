namespace Shell
{
	/// <summary>
	/// The shell's context menu for a file system.
	/// </summary>
	public sealed class ShellMenu
	{
	}
}
