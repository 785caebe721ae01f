namespace Veltevik.LogViewer.Util
{
	/// <summary>
	/// The encodings offered for reloading a file.
	/// </summary>
	internal static class ReloadEncodings
	{
		public static string[] Names;
	}
}
