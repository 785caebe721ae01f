namespace Veltevik.LogViewer.Rules
{
	/// <summary>
	/// The rules that act on the main window's log files.
	/// </summary>
	internal sealed class RuleManager
	{
		private readonly Viewer.LogViewer viewer;

		internal RuleManager(Viewer.LogViewer viewer)
		{
			this.viewer = viewer;
		}
	}
}
