namespace Veltevik.FileSystem.Browser.Settings.UI
{
	/// <summary>
	/// The help pages of the server settings dialogs.
	/// </summary>
	internal static class CreateServerSetting
	{
		public static string SftpHelpUri;
		public static string FtpHelpUri;
	}

	internal static class CreateServerSettingScp
	{
		public static string HelpUri;
	}

	internal static class CreateServerSettingHttps
	{
		public static string HelpUri;
	}

	internal static class CreateServerSettingDatabase
	{
		public static string HelpUri;
	}
}
