namespace FileSystems
{
	/// <summary>
	/// A message a file system logs.
	/// </summary>
	public sealed class LogMessageInfo
	{
	}
}
