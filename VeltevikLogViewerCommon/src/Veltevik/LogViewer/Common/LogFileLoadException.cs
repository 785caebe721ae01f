/*
 * Reports a failed log file load together with the line number reached. The number survives
 * serialization because GetObjectData writes it and the serialization constructor reads it back.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Veltevik.LogViewer.Common
{
    [Serializable]
    public class LogFileLoadException : Exception
    {
        public long LineNumber { get; private set; }

        /// <summary>
        /// The constructors without a line number leave LineNumber at zero.
        /// </summary>
        public LogFileLoadException() { }
        public LogFileLoadException(string message) : base(message) { }
        public LogFileLoadException(string message, long lineNumber, Exception inner)
            : base(message, inner)
        {
            LineNumber = lineNumber;
        }

        /// <summary>
        /// Needed so the exception can be serialized. LineNumber is read back as GetObjectData
        /// wrote it.
        /// </summary>
        protected LogFileLoadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            LineNumber = info.GetInt64("LineNumber");
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // The key must match the one read in the serialization constructor, because GetInt64
            // throws on a missing name.
            info.AddValue("LineNumber", LineNumber);
        }
    }
}
