namespace FileSystems
{
	/// <summary>
	/// How a transfer from a file system is made.
	/// </summary>
	public sealed class TransferOptions
	{
	}
}
