namespace FileSystems
{
	/// <summary>
	/// A query for file system nodes.
	/// </summary>
	public sealed class NodeQuery
	{
	}
}
