/*
 * Names the kinds of log element that a field or column can hold. FieldColumnInfo tags each column
 * with one of them, and treats String and NonContinuousString as text and Date and UtcDate as
 * dates.
 */
namespace Veltevik.LogViewer.Common
{

    /// <summary>
    /// Field names we support for filtering. These are NOT the strings, but rather the fields.
    /// </summary>
    public enum ElementType
    {
        /// <summary>
        /// Unknown is zero, so a default ElementType is Unknown. The members below take 1, 2, 3 and
        /// so on in order, so inserting or reordering one changes every later value.
        /// </summary>
        Unknown = 0,
        Logger,
        Class,
        Date,
        FileName,
        Location,
        LineNumber,
        Message,
        MethodName,
        NewLine,
        Priority,
        Timestamp,
        Thread,
        NDC,
        Properties,
        Percent,
        AppDomain,
        AspnetCache,
        AspnetContext,
        AspnetRequest,
        AspnetSession,
        Exception,
        Identity,
        Username,
        UtcDate,
        Highlight,
        Marker,
        Replace,
        SequenceNumber, 
        Style,
        UUID,
        String,
        NonContinuousString,
        
        LogFileName,
        LogFileLineNumber,
        DateTimeStamp,
        CalculatedElapsed,
        BreadCrumbInfo
    }
}
