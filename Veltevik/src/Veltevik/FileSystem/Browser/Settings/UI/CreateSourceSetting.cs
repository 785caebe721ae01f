namespace Veltevik.FileSystem.Browser.Settings.UI
{
	/// <summary>
	/// The help pages of the data source dialogs: Windows events, ETW, UDP, TCP and syslog.
	/// </summary>
	internal static class CreateWindowsEventSource
	{
		public static string HelpUri;
	}

	internal static class CreateEtwSource
	{
		public static string HelpUri;
	}

	internal static class CreateUdpSource
	{
		public static string HelpUri;
	}

	internal static class CreateTcpSource
	{
		public static string HelpUri;
	}

	internal static class CreateSyslogSource
	{
		public static string HelpUri;
	}
}
