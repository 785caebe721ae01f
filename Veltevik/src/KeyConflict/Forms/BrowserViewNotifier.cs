namespace KeyConflict.Forms
{
	/// <summary>
	/// Notifies a browser view's owner of what happens in it.
	/// </summary>
	public sealed class BrowserViewNotifier
	{
	}
}
