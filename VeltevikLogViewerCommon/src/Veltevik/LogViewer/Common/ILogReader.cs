using System;
using System.Collections.Generic;
using System.IO;

namespace Veltevik.LogViewer.Common
{

    /// <summary>
    /// The log reader is the interface with the physical file providing read
    /// support as well as with the parser which creates the log entry
    /// </summary>
    public interface ILogReader : IDisposable
    {
        /// <summary>
        /// When this is false, ProgressPosition should not be used.
        /// </summary>
        bool AllowProgressTracking { get; }
        long ProgressPosition { get; }
        int LineNumber { get; }
        bool AllowTail { get; }
        bool AcceptsConfiguration();
        string Arguments { get; }
        void Initialize(string arguments);
        List<string> GetWarnings();
        /// <summary>
        /// fileSize lets the reader find out whether more text is left in the file.
        /// </summary>
        bool HasNextBatch(long fileSize);
        bool AtEndOfFile(long fileSize);
        List<LogEntry> NextBatch();
        /// <summary>
        /// Reads from start to stop in file positions and returns the first batch; NextBatch
        /// returns the batches after it. The entries it makes are built with memoryManager.
        /// </summary>
        List<LogEntry> InitializeRead(ILogMem memoryManager, FileInfo file, long start, long stop);
    }
}
