namespace Veltevik.LogViewer.Log
{
	/// <summary>
	///     Represents the various options of log levels.
	/// </summary>
	public enum LogLevel
	{
		/// <summary>
		/// None is 0 and so is the default value of the enum.
		/// </summary>
		None,
		/// <summary>
		/// Debug to Fatal rise in severity. Unknown comes after Fatal, so a numeric comparison
		/// ranks it above Fatal.
		/// </summary>
		Debug,
		Info,
		Warn,
		Error,
		Fatal,
		Unknown,
	}
}
