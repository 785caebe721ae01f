using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Veltevik.LogViewer.Common;
using Veltevik.LogViewer.LogParsers;

namespace Veltevik.LogViewer.Settings
{
	/// <summary>
	/// How a file's lines become entries: a conversion pattern, or the arguments of an add-on's
	/// parser, with the date format, culture and date override the dates are read with.
	/// </summary>
	public sealed class ParserConfiguration
	{
		public string Pattern { get; set; }

		/// <summary>
		/// The format of dates whose element names none; empty for ISO 8601.
		/// </summary>
		public string DateFormat { get; set; }

		/// <summary>
		/// The name of the culture dates are read in; empty for the invariant culture.
		/// </summary>
		public string Culture { get; set; }

		public DateOverrideType DateOverride { get; set; }

		/// <summary>
		/// The full name of the add-on parser type, or null for the conversion pattern parser.
		/// </summary>
		public string ParserType { get; set; }

		internal ParserConfiguration Copy()
		{
			return (ParserConfiguration)MemberwiseClone();
		}

		/// <summary>
		/// A parser of this configuration for the file, its dates overridden as the configuration
		/// says.
		/// </summary>
		internal ILogParser CreateParser(FileInfo file)
		{
			var addOn = Plugins.AddOnLoader.AddOns.FirstOrDefault(a => a.GetType().FullName == ParserType);
			var parser = addOn == null ? new PatternParser(Pattern) : (ILogParser)Activator.CreateInstance(addOn.GetType());
			if (addOn != null)
				parser.Initialize(Pattern);
			if (parser is PatternParser patternParser)
			{
				patternParser.Culture = string.IsNullOrEmpty(Culture) ? CultureInfo.InvariantCulture : CultureInfo.GetCultureInfo(Culture);
				patternParser.DateFormat = DateFormat;
				patternParser.DateOverrideType = DateOverride;
			}
			if (parser is IDateOverride dateOverride && dateOverride.DateOverrideType != DateOverrideType.None)
				dateOverride.DateOverride = OverrideDate(file);
			return parser;
		}

		/// <summary>
		/// The date that the override gives the file's entries, or null when there is none.
		/// </summary>
		private DateTime? OverrideDate(FileInfo file)
		{
			switch (DateOverride)
			{
				case DateOverrideType.DateToday: return DateTime.Today;
				case DateOverrideType.FileCreated: return file.CreationTime.Date;
				case DateOverrideType.FileModified: return file.LastWriteTime.Date;
				case DateOverrideType.FileNameScan:
					var found = Regex.Match(file.Name, @"\d{4}-?\d{2}-?\d{2}");
					return found.Success && DateTime.TryParseExact(found.Value.Replace("-", string.Empty), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) ? date : (DateTime?)null;
				default: return null;
			}
		}

		public override string ToString()
		{
			return Pattern;
		}
	}
}
