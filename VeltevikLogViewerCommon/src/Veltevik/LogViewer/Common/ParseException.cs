/*
 * Records one or more user-facing messages about a failed parse, and optionally the line that
 * failed. The first message becomes the exception's Message, and more messages can be added later.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Veltevik.LogViewer.Common
{
    /// <summary>
    /// Records what went wrong during parsing for a single log point.
    /// Put here instead of DatAccess.Contract so that it can be Serializable
    /// </summary>
    [Serializable]
    public class ParseException : Exception
    {
        readonly List<string> _friendlyMessages = new List<string>();

        public IReadOnlyList<string> UserFriendlyMessages => _friendlyMessages;

        private readonly string _line;
        public string Line => _line;

        public ParseException()
        { }

        /// <summary>
        /// Goes through the array constructor, so the message becomes both Message and the single
        /// friendly message.
        /// </summary>
        public ParseException(string message, string line = null)
            : this(new[] {message})
        {
            _line = line;
        }

        public ParseException(string message, string line, Exception innerException) : base(message, innerException)
        {
            _line = line;
            _friendlyMessages = new List<string>(new[] { message });
        }

        /// <summary>
        /// Stores the caller's list itself, so later changes to that list show through
        /// UserFriendlyMessages. The list needs at least one entry, because element 0 becomes
        /// Message.
        /// </summary>
        public ParseException(List<string> friendlyMessages)
            : base(friendlyMessages[0])
        {
            _friendlyMessages = friendlyMessages;
        }

        ParseException(string[] friendlyMessages)
            : base(friendlyMessages[0])
        {
            _friendlyMessages = friendlyMessages.ToList();
        }

        public void AddUserFriendlyMessage(string message)
        {
            _friendlyMessages.Add(message);
        }
    }
}
