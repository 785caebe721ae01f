namespace FileSystems
{
	/// <summary>
	/// An entry of the file browser's quick access list.
	/// </summary>
	internal sealed class QuickAccessItem
	{
	}
}
