namespace Callbacks
{
	/// <summary>
	/// The data a ResultHandler receives.
	/// </summary>
	internal sealed class ResultArgs
	{
	}
}
