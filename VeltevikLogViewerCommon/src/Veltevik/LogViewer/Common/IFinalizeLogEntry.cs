namespace Veltevik.LogViewer.Common
{
    /// <summary>
    /// Used to adjust or move field values if we are not absolutely certain
    /// what field they are associated with until all of the fields are correctly
    /// matched. AKA: fill-in-the-blanks. Currently used in cases where the order
    /// of fields is important but not 100% know in advance (4net).
    /// </summary>
    public interface IFinalizeLogEntry
    {
        /// <summary>
        /// Runs after the fields are matched, so values placed in the wrong field can be moved.
        /// result is the outcome of that parse.
        /// </summary>
        void FinalizeLogEntry(LogEntry entry, string unparsedData, ParseResult result);
    }
}
