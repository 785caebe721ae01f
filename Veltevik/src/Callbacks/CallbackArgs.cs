namespace Callbacks
{
	/// <summary>
	/// The data an EventHandlerCallback receives.
	/// </summary>
	internal sealed class CallbackArgs
	{
	}
}
