namespace dy
{
	/// <summary>
	/// Held by the main window; nothing sets it yet.
	/// </summary>
	internal sealed class ur
	{
	}
}
