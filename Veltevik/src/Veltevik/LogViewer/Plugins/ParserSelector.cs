using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Veltevik.LogViewer.Settings;

namespace Veltevik.LogViewer.Plugins
{
	/// <summary>
	/// The parser definitions the program can read logs with.
	/// </summary>
	internal static class ParserSelector
	{
		/// <summary>
		/// The conversion pattern used when the settings name none.
		/// </summary>
		internal const string DefaultPattern = "%date [%thread] %-5level %logger - %message%newline";

		private static List<string> patterns = new List<string>();
		private static List<ParserConfiguration> configurations = new List<ParserConfiguration>();

		/// <summary>
		/// Raised with an exception met while loading a definition and whether it is fatal; the
		/// handler returns whether it handled it.
		/// </summary>
		public static event Func<Exception, bool, bool> ReportException;

		internal static IReadOnlyList<string> Patterns => patterns;

		/// <summary>
		/// The configurations of the settings, then one for each pattern.
		/// </summary>
		internal static IReadOnlyList<ParserConfiguration> Configurations => configurations;

		/// <summary>
		/// Loads the parser definitions in the background.
		/// </summary>
		internal static Task LoadDefinitions()
		{
			return Task.Run(() =>
			{
				var loaded = new List<string>(AppSettings.Current.Patterns);
				if (!loaded.Contains(DefaultPattern))
					loaded.Add(DefaultPattern);
				patterns = loaded;
				configurations = AppSettings.Current.Parsers.Concat(loaded.Select(p => new ParserConfiguration { Pattern = p })).ToList();
			});
		}
	}
}
