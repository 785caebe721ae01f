namespace Veltevik.LogViewer.Util
{
	/// <summary>
	/// Whether the program writes a log of its own work.
	/// </summary>
	internal static class ProcessLog
	{
		internal static bool Enabled { get; private set; }

		internal static void SetEnabled(bool enabled)
		{
			Enabled = enabled;
		}
	}
}
