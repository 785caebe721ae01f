using System.Collections.Generic;
using System.IO;

namespace Veltevik.LogViewer.Log
{
	/// <summary>
	/// A log read from a file on disk, the kind the viewer opens.
	/// </summary>
	internal sealed class DatabaseLogFileSource : LogFile
	{
		internal DatabaseLogFileSource(FileInfo file) : base(file)
		{
		}
	}

	/// <summary>
	/// A log whose entries live only in memory, such as one pasted from the clipboard.
	/// </summary>
	internal sealed class LogFileInMemory : LogFile
	{
		internal LogFileInMemory(FileInfo file) : base(file)
		{
		}

		/// <summary>
		/// For a merge, the log files or filters whose entries it holds in time order.
		/// </summary>
		public List<object> Sources { get; } = new List<object>();
	}

	/// <summary>
	/// A log read from a database table.
	/// </summary>
	internal sealed class DatabaseLogFile : LogFile
	{
		internal DatabaseLogFile(FileInfo file) : base(file)
		{
		}

		/// <summary>
		/// Makes the reader of the data source's entries, anew for each load.
		/// </summary>
		internal System.Func<Common.ILogReader> CreateReader { get; set; }

		/// <summary>
		/// The reader of the last load; a tail takes what it reads next.
		/// </summary>
		internal Common.ILogReader Reader { get; set; }
	}
}
