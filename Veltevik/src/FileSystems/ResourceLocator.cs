namespace FileSystems
{
	/// <summary>
	/// Where a file system node can be found.
	/// </summary>
	public sealed class ResourceLocator
	{
	}
}
