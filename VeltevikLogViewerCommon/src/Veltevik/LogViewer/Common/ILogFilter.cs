namespace Veltevik.LogViewer.Common
{

    /// <summary>
    /// A log filter provides a logic when iterating the log file to determine
    /// whether a particular LogEntry should be kept or not.
    /// </summary>
    public interface ILogFilter
    {
        /// <summary>
        /// The text last passed to Initialize, so the filter can be saved and recreated.
        /// </summary>
        string Arguments { get; }
        
        string Name { get; }
        
        /// <summary>
        /// Initial arguments if there are any.
        /// </summary>
        void Initialize(string arguments);
        
        /// <summary>
        /// Determines whether this instance [can show the specified log entry].
        /// </summary>
        /// <param name="logEntry">The log entry.</param>
        /// <returns>
        /// 	<c>true</c> if this instance [can show the specified log entry]; otherwise, <c>false</c>.
        /// </returns>
        bool Show(LogEntry logEntry);
    }
}
