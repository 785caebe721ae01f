namespace Veltevik.FileSystem.Remote
{
	/// <summary>
	/// A place a transfer can go.
	/// </summary>
	public sealed class TransferTarget
	{
	}
}
