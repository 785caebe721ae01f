namespace Selection
{
	/// <summary>
	/// The program's current start-up status.
	/// </summary>
	internal static class vp
	{
		internal static string Status { get; private set; }

		internal static void nay(string status)
		{
			Status = status;
		}
	}
}
