namespace Veltevik.LogViewer.Common
{
    /// <summary>
    /// A post processor provides a logic when iterating the log file to alter a LogEntry,
    /// such as rebalancing elapsed data values, or adding elapsed node values -- ie, a 
    /// node that describes a process (say a code block enter to exit, or a web request).
    /// </summary>
    public interface ILogPostProcessor
    {
        /// <summary>
        /// Called every time a log entry is created.
        /// </summary>
        /// <param name="newEntry">The new entry.</param>
        void Modify(LogEntry newEntry);
    }
}
