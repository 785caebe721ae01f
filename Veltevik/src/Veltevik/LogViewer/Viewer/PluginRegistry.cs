namespace Veltevik.LogViewer.Viewer
{
	/// <summary>
	/// Held by the main window; nothing sets it yet.
	/// </summary>
	internal sealed class PluginRegistry
	{
	}
}
