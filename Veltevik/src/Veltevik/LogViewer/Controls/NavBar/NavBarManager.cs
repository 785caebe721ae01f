namespace Veltevik.LogViewer.Controls.NavBar
{
	/// <summary>
	/// The state of the navigation bar beside the log grid.
	/// </summary>
	internal sealed class NavBarManager
	{
	}
}
