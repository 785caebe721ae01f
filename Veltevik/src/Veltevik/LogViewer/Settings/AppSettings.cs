using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Veltevik.Windows.Common.Util;

namespace Veltevik.LogViewer.Settings
{
	/// <summary>
	/// The program's settings. They are kept as one XML file in the user's application-data
	/// folder, read on first use and written by Save, which also announces the change.
	/// </summary>
	public sealed class AppSettings
	{
		private static AppSettings current;

		/// <summary>
		/// The settings file; the program's folder in the application-data folder unless the
		/// VELTEVIK_SETTINGS variable names another file.
		/// </summary>
		internal static string FilePath =>
			Environment.GetEnvironmentVariable("VELTEVIK_SETTINGS") ??
			Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Veltevik", "Settings.xml");

		public static AppSettings Current => current ?? (current = Load());

		public static AppearanceSettings Appearance => Current.AppearanceSettings;

		/// <summary>
		/// The image lists: the ribbon's large and small images, the tree's state images and a
		/// fourth list.
		/// </summary>
		public static ImageList LargeImages;
		public static ImageList SmallImages;
		public static ImageList StateImages;
		public static ImageList ExtraImages;

		/// <summary>
		/// The mask that time editors show times with.
		/// </summary>
		public static string TimeMask = "HH:mm:ss.fff";

		public static event Action SkinChanged;
		public static event Action<AppSettings> SettingsChanged;
		public static event Action HighlightsChanged;

		public AppOptions Options { get; set; } = new AppOptions();

		[XmlElement("Appearance")]
		public AppearanceSettings AppearanceSettings { get; set; } = new AppearanceSettings();

		/// <summary>
		/// The conversion patterns the parsers are built from.
		/// </summary>
		public List<string> Patterns { get; set; } = new List<string>();

		/// <summary>
		/// The text filters made most recently, the newest last.
		/// </summary>
		[XmlArray("RecentFilters")]
		public List<Filters.FilterDefinition> RecentFilters { get; set; } = new List<Filters.FilterDefinition>();

		/// <summary>
		/// The parser configurations made in the parser editor and wizard.
		/// </summary>
		public List<ParserConfiguration> Parsers { get; set; } = new List<ParserConfiguration>();

		/// <summary>
		/// The cultures the parser editor offers, besides the invariant one.
		/// </summary>
		public List<string> Cultures { get; set; } = new List<string>();

		/// <summary>
		/// The commands the user has set up.
		/// </summary>
		public List<Sets.CommandDetail> Commands { get; set; } = new List<Sets.CommandDetail>();

		/// <summary>
		/// The files opened before, the newest first.
		/// </summary>
		public List<string> RecentFiles { get; set; } = new List<string>();

		public Util.WorkspaceList Workspaces { get; set; } = new Util.WorkspaceList();

		public List<Util.Workspace.Template> Templates { get; set; } = new List<Util.Workspace.Template>();

		/// <summary>
		/// The categories log files can be put in.
		/// </summary>
		public List<string> Categories { get; set; } = new List<string>();

		/// <summary>
		/// The remote servers, network shares and data sources logs are opened from.
		/// </summary>
		public FileSystem.Browser.Settings.RemoteServerSettingsData RemoteServers { get; set; } = new FileSystem.Browser.Settings.RemoteServerSettingsData();

		/// <summary>
		/// The programs a log file can be opened with.
		/// </summary>
		public FileSystem.Browser.Settings.ProgramSettingsData ProgramSettings { get; set; } = new FileSystem.Browser.Settings.ProgramSettingsData();

		/// <summary>
		/// The colours the grid's rows are shown in.
		/// </summary>
		public Sets.ColorSet ColorSet { get; set; } = new Sets.ColorSet();

		/// <summary>
		/// The level descriptors for the level keys of a log: the keys are grouped by the level
		/// they stand for, the first key of each level holding the others as its children.
		/// </summary>
		public List<Log.PriorityDetection.LogLevelDescriptor> GetLevels(string[] keys)
		{
			var levels = new List<Log.PriorityDetection.LogLevelDescriptor>();
			foreach (var key in keys)
			{
				var level = Log.LogItem.ParseLevel(key);
				var parent = levels.Find(d => d.Level == level);
				var descriptor = new Log.PriorityDetection.LogLevelDescriptor { Key = key, Level = level };
				if (parent == null)
					levels.Add(descriptor);
				else
					parent.Children.Add(descriptor);
			}
			return levels;
		}

		private static AppSettings Load()
		{
			var path = FilePath;
			if (File.Exists(path))
			{
				try
				{
					using (var stream = File.OpenRead(path))
						return (AppSettings)new XmlSerializer(typeof(AppSettings)).Deserialize(stream);
				}
				catch (InvalidOperationException)
				{
					// A damaged file gives way to the defaults, which the next Save writes back.
				}
			}
			return new AppSettings();
		}

		/// <summary>
		/// Writes the current settings to their file and raises SettingsChanged.
		/// </summary>
		public static void Save()
		{
			var path = FilePath;
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			using (var stream = File.Create(path))
				new XmlSerializer(typeof(AppSettings)).Serialize(stream, Current);
			SettingsChanged?.Invoke(Current);
		}

		internal static void OnHighlightsChanged()
		{
			HighlightsChanged?.Invoke();
		}

		/// <summary>
		/// Sets the skin tone, saves and raises SkinChanged.
		/// </summary>
		internal void SetSkin(ApplicationSkinTone tone)
		{
			AppearanceSettings.Skin = tone;
			Save();
			SkinChanged?.Invoke();
		}
	}

	public sealed class AppOptions
	{
		/// <summary>
		/// Whether the program writes a log of its own work.
		/// </summary>
		public bool ProcessLogging { get; set; }

		/// <summary>
		/// The encodings offered for reloading a file.
		/// </summary>
		public List<string> Encodings { get; set; } = new List<string>();

		/// <summary>
		/// Whether the grids show a preview of each message below its row.
		/// </summary>
		public bool GridPreview { get; set; }

		/// <summary>
		/// The most characters of a message that a grid cell shows.
		/// </summary>
		public int MessageSize { get; set; } = 3000;

		/// <summary>
		/// The fields of the grid columns that are hidden.
		/// </summary>
		public List<string> HiddenColumns { get; set; } = new List<string>();

		/// <summary>
		/// Where the latest version is read; the update server's stand-in serves it on 127.0.0.1.
		/// </summary>
		public string UpdateAddress { get; set; } = "http://127.0.0.1:8765/latest.txt";

		public Viewer.Basic.AppUpdateFrequency UpdateFrequency { get; set; } = Viewer.Basic.AppUpdateFrequency.Medium;

		public DateTime LastUpdateCheck { get; set; } = DateTime.Now;

		/// <summary>
		/// The height of the entry text box and of the bookmark panel that the user left; 0 for
		/// the designed ones.
		/// </summary>
		public int EntryHeight { get; set; }

		public int BookmarkPanelHeight { get; set; }

		/// <summary>
		/// False when the tutorials open once the main window has started.
		/// </summary>
		public bool HideTipsOnStartup { get; set; } = true;

		/// <summary>
		/// The program that compares two entries' files, given both paths; empty when none is set.
		/// </summary>
		public string CompareTool { get; set; }

		internal bool IsProcessLogging()
		{
			return ProcessLogging;
		}

		internal List<string> GetEncodings()
		{
			return Encodings;
		}
	}

	public sealed class AppearanceSettings
	{
		public string FontFamily { get; set; } = SystemFonts.DefaultFont.FontFamily.Name;

		public ApplicationSkinTone Skin { get; set; }
	}
}
