namespace FileSystems
{
	/// <summary>
	/// Keeps a remote file system's nodes up to date.
	/// </summary>
	public sealed class RemoteUpdateManager
	{
	}
}
