namespace Requests
{
	/// <summary>
	/// What a request writer needs to know about the request it writes.
	/// </summary>
	internal sealed class RequestContext
	{
	}
}
