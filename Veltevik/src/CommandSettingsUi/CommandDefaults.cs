using System.Collections.Generic;
using System.IO;
using Veltevik.LogViewer.Log;
using Veltevik.LogViewer.Settings.Sets;

namespace CommandSettingsUi
{
	/// <summary>
	/// The {Token} values that a command's arguments and file names take.
	/// </summary>
	internal static class CommandDefaults
	{
		internal const string DefaultTempTokenExecutionName = "{FileName}-output";
		internal const string DefaultTokenExtractionFileExtension = "log";

		/// <summary>
		/// The tokens of the log file and, when one is given, of the entry; {CsvFile} names the
		/// file that My Reports exports to.
		/// </summary>
		internal static Dictionary<string, string> TokenData(CommandMode mode, LogItem item, FileInfo file, string dateFormat = null, string csvFile = null)
		{
			var tokens = new Dictionary<string, string>
			{
				{ "{FilePath}", file.FullName },
				{ "{FileName}", Path.GetFileNameWithoutExtension(file.Name) },
				{ "{Directory}", file.DirectoryName },
				{ "{Temp}", Path.GetTempPath() },
			};
			if (csvFile != null)
				tokens["{CsvFile}"] = csvFile;
			if (item != null)
			{
				tokens["{Date}"] = item.Date.ToString(dateFormat ?? DateExportFormat.DefaultFormat);
				tokens["{Level}"] = item.Level;
				tokens["{Thread}"] = item.Thread;
				tokens["{Logger}"] = item.Logger;
				tokens["{Message}"] = item.Message;
				tokens["{Entry}"] = item.Entry.OriginalLogEntry;
			}
			return tokens;
		}

		/// <summary>
		/// The text with its tokens replaced by their values.
		/// </summary>
		internal static string Replace(string text, Dictionary<string, string> tokens)
		{
			foreach (var token in tokens)
				text = (text ?? string.Empty).Replace(token.Key, token.Value);
			return text;
		}
	}
}
