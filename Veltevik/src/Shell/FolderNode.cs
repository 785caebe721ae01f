namespace Shell
{
	/// <summary>
	/// A folder node of a file system.
	/// </summary>
	public sealed class FolderNode
	{
	}
}
