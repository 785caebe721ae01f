namespace FileSystems
{
	/// <summary>
	/// A place the file browser has been.
	/// </summary>
	public sealed class HistoryItem
	{
	}
}
