/*
 * Turns the rows of one database table into log entries, reading through a fresh connection on
 * every batch. InitializeRead stores the memory manager and clears the last-read timestamp.
 * NextBatch then queries the mapped columns, and Entry maps each row onto a LogEntry while
 * advancing that timestamp. Later NextBatch calls, used for tailing, fetch only newer rows.
 * Size-based batching is not used, so HasNextBatch is always false and AtEndOfFile always true.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using Veltevik.FileSystem;
using Veltevik.FileSystem.Remote.Settings;
using Veltevik.LogViewer.Common;

namespace Veltevik.Database
{
	/// <summary>
	/// Reads the rows of a data source's table in time order, each column into the entry field
	/// that its mapping names. The first read takes every row, each later one the rows after the
	/// last timestamp read.
	/// </summary>
	internal sealed class DatabaseLogReader : ILogReader, IColumnManagement
	{
		private readonly RemoteServerSetting source;
		/// <summary>
		/// The first column mapped as Timestamp; it orders every query and bounds the later ones.
		/// </summary>
		private readonly LogTableColumn timestamp;
		/// <summary>
		/// Set by InitializeRead and handed to every entry that Entry creates.
		/// </summary>
		private ILogMem memoryManager;
		/// <summary>
		/// The newest timestamp read so far. It is null before the first read, in which case the
		/// query takes every row.
		/// </summary>
		private DateTime? last;

		public DatabaseLogReader(RemoteServerSetting source)
		{
			this.source = source;
			timestamp = source.Columns.FirstOrDefault(c => c.Type == SourceDataType.Timestamp)
				?? throw new InvalidOperationException("The data source " + source + " maps no column of the Timestamp type.");
		}

		public bool AllowProgressTracking => false;

		public long ProgressPosition => 0;

		public int LineNumber { get; private set; }

		public bool AllowTail => true;

		public string Arguments => source.ConnectionString;

		public bool AcceptsConfiguration()
		{
			return false;
		}

		public void Initialize(string arguments)
		{
		}

		public List<string> GetWarnings()
		{
			return new List<string>();
		}

		public bool HasNextBatch(long fileSize)
		{
			return false;
		}

		public bool AtEndOfFile(long fileSize)
		{
			return true;
		}

		public List<FieldColumnInfo> GetSupportedTypes()
		{
			// Gives one column info per mapped column, at its position; Priority columns are
			// captioned Level, and others by their mapping's field text.
			return source.Columns.Select((c, i) => new FieldColumnInfo(FieldOf(c), FieldOf(c) == ElementType.Priority ? "Level" : c.Field, true, i)).ToList();
		}

		public List<LogEntry> InitializeRead(ILogMem memoryManager, FileInfo file, long start, long stop)
		{
			this.memoryManager = memoryManager;
			last = null;
			return NextBatch();
		}

		/// <summary>
		/// The rows after the last timestamp read.
		/// </summary>
		public List<LogEntry> NextBatch()
		{
			var entries = new List<LogEntry>();
			using (var connection = Connect())
			using (var command = connection.CreateCommand())
			{
				// The mapped column names, the table name and the timestamp column go into the
				// text as stored; only the last timestamp is passed as a parameter.
				command.CommandText = "SELECT " + string.Join(", ", source.Columns.Select(c => c.Name)) + " FROM " + source.Table
					+ (last == null ? "" : " WHERE " + timestamp.Name + " > @last") + " ORDER BY " + timestamp.Name;
				if (last != null)
				{
					var parameter = command.CreateParameter();
					parameter.ParameterName = "@last";
					parameter.Value = last.Value;
					command.Parameters.Add(parameter);
				}
				connection.Open();
				using (var reader = command.ExecuteReader())
				{
					while (reader.Read())
						entries.Add(Entry(reader));
				}
			}
			return entries;
		}

		private LogEntry Entry(DbDataReader reader)
		{
			// LineNumber is never reset, so numbering continues across batches and later reads.
			var entry = new LogEntry(memoryManager) { LogFileLineNumber = ++LineNumber };
			var texts = new List<string>();
			for (var i = 0; i < source.Columns.Count; i++)
			{
				var column = source.Columns[i];
				// Reader position i matches column i because the SELECT lists the columns in the
				// same order.
				var value = reader.IsDBNull(i) ? null : reader.GetValue(i);
				var text = value == null ? "" : Convert.ToString(Typed(value, column.Type), CultureInfo.InvariantCulture);
				texts.Add(text);
				switch (FieldOf(column))
				{
					case ElementType.Date: entry.Date = value == null ? DateTime.MinValue : Convert.ToDateTime(value, CultureInfo.InvariantCulture); break;
					case ElementType.Logger: entry.Logger = text; break;
					case ElementType.Message: entry.Message = text; break;
					case ElementType.Priority: entry.Priority = text; break;
					case ElementType.Thread: entry.Thread = text; break;
					case ElementType.Exception: entry.Exception = text; break;
					case ElementType.Username: entry.UserName = text; break;
					// Unmapped fields become properties named by the mapping's field, or by the
					// column name when the field is null.
					default: entry.AddProperty(column.Field ?? column.Name, text); break;
				}
				// Rows arrive in timestamp order, so after the batch last holds the greatest value
				// read; the next query asks only for rows strictly greater than it.
				if (column == timestamp && value != null)
					last = Convert.ToDateTime(value, CultureInfo.InvariantCulture);
			}
			entry.OriginalLogEntry = string.Join(" ", texts);
			return entry;
		}

		/// <summary>
		/// The value as the column's type reads it.
		/// </summary>
		private static object Typed(object value, SourceDataType type)
		{
			switch (type)
			{
				// A timestamp is rendered in a fixed year-to-millisecond pattern with the
				// invariant culture, whatever the machine's culture is.
				case SourceDataType.Timestamp: return Convert.ToDateTime(value, CultureInfo.InvariantCulture).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
				// The integer conversions throw OverflowException when a value is outside the
				// target type's range.
				case SourceDataType.Integer: return Convert.ToInt32(value, CultureInfo.InvariantCulture);
				case SourceDataType.SmallInteger: return Convert.ToInt16(value, CultureInfo.InvariantCulture);
				case SourceDataType.BigInteger: return Convert.ToInt64(value, CultureInfo.InvariantCulture);
				case SourceDataType.Decimal: return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
				default: return value;
			}
		}

		/// <summary>
		/// The entry field that the column's mapping names; Level stands for Priority.
		/// </summary>
		private static ElementType FieldOf(LogTableColumn column)
		{
			if (string.Equals(column.Field, "Level", StringComparison.OrdinalIgnoreCase))
				return ElementType.Priority;
			// Any other field name is matched to ElementType ignoring case; a null or unknown name
			// gives Properties.
			return Enum.TryParse(column.Field, true, out ElementType field) ? field : ElementType.Properties;
		}

		private DbConnection Connect()
		{
			// Only these two providers have a driver; any other throws NotSupportedException on
			// the first read.
			switch (source.Provider)
			{
				case DatabaseProvider.PostgreSql: return new Npgsql.NpgsqlConnection(source.ConnectionString);
				case DatabaseProvider.MySql: return new MySqlConnector.MySqlConnection(source.ConnectionString);
				default: throw new NotSupportedException("No driver for " + source.Provider + " databases is present.");
			}
		}

		public void Dispose()
		{
		}
	}
}
