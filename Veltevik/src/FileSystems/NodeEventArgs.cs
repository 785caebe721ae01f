namespace FileSystems
{
	/// <summary>
	/// Data for the NodeCreated event of a file system.
	/// </summary>
	public sealed class NodeEventArgs
	{
	}
}
