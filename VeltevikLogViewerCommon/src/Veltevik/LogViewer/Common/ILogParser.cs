using System.Collections.Generic;

namespace Veltevik.LogViewer.Common
{
    /// <summary>
    /// Performs the actual parsing of the logged value.
    /// </summary>
    public interface ILogParser
    {
        string Arguments { get; }

        /// <summary>
        /// Some parsers can accept run-time configurations, such as 
        /// SimpleNote4Net having different date formats, this is the custom format.
        /// </summary>
        bool AcceptsConfiguration();

        /// <summary>
        /// Call only when AcceptsConfiguration returns true.
        /// </summary>
        void Initialize(string arguments);

        /// <summary>
        /// Return text indicating issues with log file format, returns null if no problems.
        /// </summary>
        /// <returns></returns>
        List<string> GetWarnings();

        /// <summary>
        /// Compares the logLine against the pattern provided by the customer. Can be time consuming.
        /// </summary>
        /// <param name="logLine"></param>
        /// <returns></returns>
        bool IsLogEntry(string logLine);
        
        /// <summary>
        /// Given the logLine return the parsed logging elements.
        /// </summary>
        /// <param name="logLine"></param>
        /// <param name="newEntry"></param>
        /// <returns></returns>
        ParseResult Parse(string logLine, LogEntry newEntry);
    }

    /// <summary>
    /// A parser can continue, if parsing the first line returns ContinueRead.
    /// The Reader needs to subsequently send the new subsequent LogInfo data to Parse to 
    /// be appended to the existing line being parsed until the ContinueRead is no longer returned.
    /// </summary>
    public enum ParseResult
    {
        /// <summary>
        /// The read succeeded.
        /// </summary>
        Success,

        /// <summary>
        /// The read failed.
        /// </summary>
        Fail,

        /// <summary>
        /// Continue the read.
        /// </summary>
        ContinueRead,

        /// <summary>
        /// No further reading necessary.
        /// </summary>
        EndRead
    }
}
