namespace Veltevik.FileSystem.Browser
{
	/// <summary>
	/// The file browser's set-up steps, run by the main window as it starts.
	/// </summary>
	internal static class FileBrowser
	{
		internal static void Initialize()
		{
		}

		internal static void Start()
		{
		}
	}
}
