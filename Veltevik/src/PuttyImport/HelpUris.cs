namespace PuttyImport
{
	/// <summary>
	/// The help pages of the data source dialogs: Windows events, ETW, UDP, TCP and syslog.
	/// </summary>
	internal static class aeq
	{
		public static string HelpUri;
	}

	internal static class aeh
	{
		public static string HelpUri;
	}

	internal static class aep
	{
		public static string HelpUri;
	}

	internal static class aeo
	{
		public static string HelpUri;
	}

	internal static class aem
	{
		public static string HelpUri;
	}
}
