using System.Collections.Generic;

namespace Veltevik.LogViewer.Log.PriorityDetection
{
	/// <summary>
	/// A level key as it appears in a log, the level it stands for, and the other keys that
	/// stand for the same level.
	/// </summary>
	public sealed class LogLevelDescriptor
	{
		public string Key { get; set; }

		public LogLevel Level { get; set; }

		public List<LogLevelDescriptor> Children { get; set; } = new List<LogLevelDescriptor>();
	}
}
