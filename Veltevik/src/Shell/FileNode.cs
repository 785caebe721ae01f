namespace Shell
{
	/// <summary>
	/// A file node of a file system.
	/// </summary>
	public sealed class FileNode
	{
	}
}
