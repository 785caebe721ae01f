namespace Veltevik.LogViewer.Util
{
	/// <summary>
	/// A saved set of log files with their bookmarks.
	/// </summary>
	internal sealed class Workspace
	{
		/// <summary>
		/// A log entry marked in a workspace.
		/// </summary>
		internal sealed class Bookmark
		{
		}
	}
}
