using System;
using System.ComponentModel;
using Veltevik.LogViewer.Common;
using Veltevik.LogViewer.Settings;

namespace Veltevik.LogViewer.Log
{
	/// <summary>
	/// One parsed entry of a log file, as the grid and the entry text box show it.
	/// </summary>
	internal sealed class LogItem
	{
		internal LogItem(LogEntry entry, int index)
		{
			Entry = entry;
			Index = index;
		}

		public LogEntry Entry { get; }

		/// <summary>
		/// The log the item was read from.
		/// </summary>
		public LogFile LogFile { get; internal set; }

		/// <summary>
		/// The name of the log the item was read from.
		/// </summary>
		public string Log => LogFile?.Name;

		public bool Bookmarked { get; internal set; }

		/// <summary>
		/// The user's note on the bookmarked item, or null.
		/// </summary>
		public string Note { get; internal set; }

		/// <summary>
		/// The item's place in its log file, from 0.
		/// </summary>
		public int Index { get; }

		/// <summary>
		/// The entry's date, shifted by its log's time offset.
		/// </summary>
		public DateTime Date => LogFile == null ? Entry.Date : Entry.Date + LogFile.TimeOffset;

		public string Thread => Entry.Thread;

		public string Level => Entry.Priority;

		public string Logger => Entry.Logger;

		public string Message => Entry.Message;

		/// <summary>
		/// The level as the viewer counts and colours it.
		/// </summary>
		public LogLevel LogLevel => ParseLevel(Entry.Priority);

		/// <summary>
		/// The level a level key stands for; a key it does not know is Unknown and no key is None.
		/// </summary>
		internal static LogLevel ParseLevel(string key)
		{
			if (string.IsNullOrWhiteSpace(key))
				return LogLevel.None;
			switch (key.Trim().ToUpperInvariant())
			{
				case "DEBUG": case "TRACE": case "VERBOSE": return LogLevel.Debug;
				case "INFO": case "INFORMATION": case "NOTICE": return LogLevel.Info;
				case "WARN": case "WARNING": return LogLevel.Warn;
				case "ERROR": return LogLevel.Error;
				case "FATAL": case "CRITICAL": return LogLevel.Fatal;
				default: return LogLevel.Unknown;
			}
		}

		/// <summary>
		/// The format that dates are shown in.
		/// </summary>
		internal static string DateFormat => "yyyy-MM-dd " + AppSettings.TimeMask;

		/// <summary>
		/// The text of the field of that name (Date, Thread, Level, LogLevel, Logger, Message,
		/// in any case) as the grid shows it, or null.
		/// </summary>
		internal string ValueOf(string field)
		{
			var value = field == null ? null : TypeDescriptor.GetProperties(this).Find(field, true)?.GetValue(this);
			return value is DateTime date ? date.ToString(DateFormat) : value?.ToString();
		}

		public override string ToString()
		{
			return Entry.OriginalLogEntry;
		}
	}
}
