namespace Veltevik.LogViewer.Settings.Sets
{
	/// <summary>
	/// A command the user has set up to run on log files.
	/// </summary>
	internal sealed class CommandDetail
	{
	}
}
