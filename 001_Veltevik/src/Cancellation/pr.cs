namespace Cancellation
{
	/// <summary>
	/// An entry of the main window's recent cache.
	/// </summary>
	internal sealed class pr
	{
	}
}
