namespace Veltevik.LogViewer.Util
{
	/// <summary>
	/// The program's current start-up status.
	/// </summary>
	internal static class StartupStatus
	{
		internal static string Status { get; private set; }

		internal static void SetStatus(string status)
		{
			Status = status;
		}
	}
}
