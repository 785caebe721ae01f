namespace Veltevik.FileSystem
{
	/// <summary>
	/// The log of a file system's session.
	/// </summary>
	public sealed class LogSession
	{
	}
}
