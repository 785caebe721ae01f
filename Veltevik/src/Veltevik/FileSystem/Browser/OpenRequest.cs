namespace Veltevik.FileSystem.Browser
{
	/// <summary>
	/// A request to open what a browser view shows.
	/// </summary>
	public sealed class OpenRequest
	{
	}
}
