using System.Collections.Generic;
using Veltevik.FileSystem.Util;

namespace Veltevik.FileSystem.Browser.Settings
{
	/// <summary>
	/// The file browser's settings: the remote servers, data sources and network shares it can
	/// open, and the programs it can open files with. They are kept in the program's settings file.
	/// </summary>
	internal static class FileSystemSettings
	{
		internal static RemoteServerSettingsData GetRemoteServerSettings() => LogViewer.Settings.AppSettings.Current.RemoteServers;

		internal static ProgramSettingsData GetProgramSetting() => LogViewer.Settings.AppSettings.Current.ProgramSettings;
	}

	/// <summary>
	/// Where the settings pages find the program settings.
	/// </summary>
	internal static class SettingsLocator
	{
		internal static ProgramSettingsData GetProgramSetting() => FileSystemSettings.GetProgramSetting();
	}

	public sealed class RemoteServerSettingsData
	{
		public List<RemoteServerSetting> ServerInstances { get; set; } = new List<RemoteServerSetting>();

		public List<LocalServerSetting> NetworkInstances { get; set; } = new List<LocalServerSetting>();

		public List<RemoteServerSetting> DatasourceInstances { get; set; } = new List<RemoteServerSetting>();
	}

	public sealed class ProgramSettingsData
	{
		public List<string> OpenWithApplications { get; set; } = new List<string>();
	}
}
