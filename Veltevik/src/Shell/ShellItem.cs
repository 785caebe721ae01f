namespace Shell
{
	/// <summary>
	/// An item of the shell's namespace.
	/// </summary>
	public sealed class ShellItem
	{
	}
}
