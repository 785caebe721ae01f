using System.Collections.Generic;
using Veltevik.FileSystem.Util;

namespace Veltevik.FileSystem.Browser.Settings
{
	/// <summary>
	/// The file browser's settings: the remote servers, data sources and network shares it can
	/// open, and the programs it can open files with.
	/// </summary>
	internal static class FileSystemSettings
	{
		private static readonly RemoteServerSettingsData remote = new RemoteServerSettingsData();
		private static readonly ProgramSettingsData program = new ProgramSettingsData();

		internal static RemoteServerSettingsData GetRemoteServerSettings() => remote;

		internal static ProgramSettingsData GetProgramSetting() => program;
	}

	/// <summary>
	/// Where the settings pages find the program settings.
	/// </summary>
	internal static class SettingsLocator
	{
		internal static ProgramSettingsData GetProgramSetting() => FileSystemSettings.GetProgramSetting();
	}

	internal sealed class RemoteServerSettingsData
	{
		public List<RemoteServerSetting> ServerInstances { get; set; } = new List<RemoteServerSetting>();

		public List<LocalServerSetting> NetworkInstances { get; set; } = new List<LocalServerSetting>();

		public List<RemoteServerSetting> DatasourceInstances { get; set; } = new List<RemoteServerSetting>();
	}

	internal sealed class ProgramSettingsData
	{
		public List<string> OpenWithApplications { get; set; } = new List<string>();
	}
}
