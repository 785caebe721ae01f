using System;
using System.Collections.Generic;
using System.Text;

namespace Veltevik.LogViewer.Common
{
    /// <summary>
    /// Log entry represents the parsed log entry
    /// </summary>
    [Serializable]
    public class LogEntry
    {
        // The position of most common fields, default to zero element
        private byte _loggerPosition;
        /// <summary>
        /// Each position is 1-based into _fields; 0 means the field was never set and reads as
        /// null. Being bytes, at most 255 slots can be addressed.
        /// </summary>
        private byte _qualifiedLoggerPosition;
        private byte _fileNamePosition;
        private byte _locationPosition;
        private byte _lineNumberPosition;
        private byte _messagePosition;
        private byte _methodNamePosition;
        private byte _priorityPosition;
        private byte _elapsedPosition;
        private byte _threadPosition;
        private byte _ndcPosition;
        private byte _percentPosition;
        private byte _domainPosition;
        private byte _identityPosition;
        private byte _userNamePosition;
        private byte _exceptionPosition;
        private byte _aspCachePosition;
        private byte _aspContextPosition;
        private byte _aspRequestPosition;
        private byte _aspSessionPosition;
        private byte _uuidPosition;
        private byte _sequenceNumberPosition;
        private byte _markerPosition;

        /// <summary>
        /// _fields holds the named properties, _unknown holds leftover text, and _strings holds the
        /// String and NonContinuousString values.
        /// </summary>
        private LogEntryFields _fields;
        private LogEntryFields _unknown;
        private LogEntryFields _strings;

        // Properties of the log entry. 
        private Dictionary<string, string> _properties;

        private string _originalLogEntry;

        public int LogFileLineNumber { get; set; }

        #region Properties

        /// <summary>
        /// Gets or sets the date.
        /// </summary>
        /// <value>The date.</value>
        public DateTime Date { get; set; }

        /// <summary>
        /// Gets or sets the original log entry.
        /// </summary>
        public string OriginalLogEntry
        {
            get { return _originalLogEntry; }
            set { _originalLogEntry = value; }
        }

        public void SetOriginalLogEntry(StringBuilder msg)
        {
            // Only the first call takes effect, so continuation lines cannot overwrite the text
            // already captured; the property setter still can.
            if (_originalLogEntry != null)
                return;
            
            _originalLogEntry = msg.ToString();
        }

        /// <summary>
        /// Gets or sets the _logger.
        /// </summary>
        /// <value>The _logger.</value>
        public string Logger
        {
            get { return _fields.GetField(_loggerPosition); }
            // The first set gets a slot and records it, and later sets reuse that slot. Setters of
            // other fields share the same array.
            set { _loggerPosition = _fields.SetField(value, _loggerPosition); }
        }

        /// <summary>
        /// Gets or sets the QualifiedLogger.
        /// </summary>
        /// <value>The QualifiedLogger.</value>
        public string QualifiedLogger
        {
            get { return _fields.GetField(_qualifiedLoggerPosition); }
            set { _qualifiedLoggerPosition = _fields.SetField(value, _qualifiedLoggerPosition); }
        }

        /// <summary>
        /// Gets or sets the name of the file.
        /// </summary>
        /// <value>The name of the file.</value>
        public string FileName
        {
            get { return _fields.GetField(_fileNamePosition); }
            set { _fileNamePosition = _fields.SetField(value, _fileNamePosition); }
        }

        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        /// <value>The location.</value>
        public string Location
        {
            get { return _fields.GetField(_locationPosition); }
            set { _locationPosition = _fields.SetField(value, _locationPosition); }
        }

        /// <summary>
        /// Gets or sets the line number.
        /// </summary>
        /// <value>The line number.</value>
        public string LineNumber
        {
            get { return _fields.GetField(_lineNumberPosition); }
            set { _lineNumberPosition = _fields.SetField(value, _lineNumberPosition); }
        }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message
        {
            get { return _fields.GetField(_messagePosition); }
            set { _messagePosition = _fields.SetField(value, _messagePosition); }
        }

        /// <summary>
        /// Gets or sets the name of the method.
        /// </summary>
        /// <value>The name of the method.</value>
        public string MethodName
        {
            get { return _fields.GetField(_methodNamePosition); }
            set { _methodNamePosition = _fields.SetField(value, _methodNamePosition); }
        }

        /// <summary>
        /// Gets or sets the priority.
        /// </summary>
        /// <value>The priority.</value>
        public string Priority
        {
            get { return _fields.GetField(_priorityPosition); }
            set { _priorityPosition = _fields.SetField(value, _priorityPosition); }
        }

        /// <summary>
        /// Gets or sets the "elapsed" time the entry took post-logging. Not all logger log "elapsed."
        /// </summary>
        /// <value>The elapsed.</value>
        public string Elapsed
        {
            get { return _fields.GetField(_elapsedPosition); }
            set { _elapsedPosition = _fields.SetField(value, _elapsedPosition); }
        }

        /// <summary>
        /// Gets or sets the thread.
        /// </summary>
        /// <value>The thread.</value>
        public string Thread
        {
            get { return _fields.GetField(_threadPosition); }
            set { _threadPosition = _fields.SetField(value, _threadPosition); }
        }

        /// <summary>
        /// Gets or sets the _ndc.
        /// </summary>
        /// <value>The _ndc.</value>
        public string NDC
        {
            get { return _fields.GetField(_ndcPosition); }
            set { _ndcPosition = _fields.SetField(value, _ndcPosition); }
        }

        /// <summary>
        /// Gets or sets the _percent.
        /// </summary>
        /// <value>The _percent.</value>
        public string Percent
        {
            get { return _fields.GetField(_percentPosition); }
            set { _percentPosition = _fields.SetField(value, _percentPosition); }
        }

        /// <summary>
        /// Gets or sets the domain.
        /// </summary>
        /// <value>The domain.</value>
        public string Domain
        {
            get { return _fields.GetField(_domainPosition); }
            set { _domainPosition = _fields.SetField(value, _domainPosition); }
        }

        /// <summary>
        /// Gets or sets the identity.
        /// </summary>
        /// <value>The identity.</value>
        public string Identity
        {
            get { return _fields.GetField(_identityPosition); }
            set { _identityPosition = _fields.SetField(value, _identityPosition); }
        }

        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value>The name of the user.</value>
        public string UserName
        {
            get { return _fields.GetField(_userNamePosition); }
            set { _userNamePosition = _fields.SetField(value, _userNamePosition); }
        }

        /// <summary>
        /// Gets or sets the exception.
        /// </summary>
        /// <value>The exception.</value>
        public string Exception
        {
            get { return _fields.GetField(_exceptionPosition); }
            set { _exceptionPosition = _fields.SetField(value, _exceptionPosition); }
        }

        /// <summary>
        /// Gets or sets the ASP cache.
        /// </summary>
        /// <value>The ASP cache.</value>
        public string AspCache
        {
            get { return _fields.GetField(_aspCachePosition); }
            set { _aspCachePosition = _fields.SetField(value, _aspCachePosition); }
        }

        /// <summary>
        /// Gets or sets the ASP context.
        /// </summary>
        /// <value>The ASP context.</value>
        public string AspContext
        {
            get { return _fields.GetField(_aspContextPosition); }
            set { _aspContextPosition = _fields.SetField(value, _aspContextPosition); }
        }

        /// <summary>
        /// Gets or sets the ASP request.
        /// </summary>
        /// <value>The ASP request.</value>
        public string AspRequest
        {
            get { return _fields.GetField(_aspRequestPosition); }
            set { _aspRequestPosition = _fields.SetField(value, _aspRequestPosition); }
        }

        /// <summary>
        /// Gets or sets the ASP session.
        /// </summary>
        /// <value>The ASP session.</value>
        public string AspSession
        {
            get { return _fields.GetField(_aspSessionPosition); }
            set { _aspSessionPosition = _fields.SetField(value, _aspSessionPosition); }
        }

        /// <summary>
        /// Gets or sets the _UUID.
        /// </summary>
        /// <value>The _UUID.</value>
        public string UUID
        {
            get { return _fields.GetField(_uuidPosition); }
            set { _uuidPosition = _fields.SetField(value, _uuidPosition); }
        }

        /// <summary>
        /// Gets or sets the sequence number.
        /// </summary>
        /// <value>The sequence number.</value>
        public string SequenceNumber
        {
            get { return _fields.GetField(_sequenceNumberPosition); }
            set { _sequenceNumberPosition = _fields.SetField(value, _sequenceNumberPosition); }
        }

        /// <summary>
        /// Gets or sets the marker.
        /// </summary>
        /// <value>The marker.</value>
        public string Marker
        {
            get { return _fields.GetField(_markerPosition); }
            set { _markerPosition = _fields.SetField(value, _markerPosition); }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has properties.
        /// </summary>
        /// <value><c>true</c> if this instance has properties; otherwise, <c>false</c>.</value>
        public bool HasProperties
        {
            get { return _properties != null && _properties.Count > 0;  }
        }

        /// <summary>
        /// Gets the properties.
        /// </summary>
        /// <value>The properties.</value>
        public Dictionary<string, string> Properties
        {
            get { return _properties; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has unknown.
        /// </summary>
        /// <value><c>true</c> if this instance has unknown; otherwise, <c>false</c>.</value>
        public bool HasUnknown
        {
            // Length is the array capacity, not the count of values added, so this can be true
            // while every slot is still null.
            get { return _unknown.Length > 0; }
        }

        /// <summary>
        /// Gets the unknown.
        /// </summary>
        /// <value>The unknown.</value>
        public string[] Unknown
        {
            // Returns the internal array itself, which may be null or contain trailing null slots
            // from the recommended size.
            get { return _unknown.GetArray(); }
        }

        public bool HasStrings
        {
            get { return _strings.Length > 0; }
        }

        public string[] Strings
        {
            get { return _strings.GetArray(); }
        }

        /// <summary>
        /// Changing this affects only how big the array is when it is first created; an array that
        /// already exists keeps its size.
        /// </summary>
        public byte FieldSize
        {
            get { return _fields.RecommendedSize; }
            set { _fields.RecommendedSize = value; }
        }

        public byte StringSize
        {
            get { return _strings.RecommendedSize; }
            set { _strings.RecommendedSize = value; }
        }
        public byte UnknownSize
        {
            get { return _unknown.RecommendedSize; }
            set { _unknown.RecommendedSize = value; }
        }

        public void AddUnknown(string msg)
        {
            _unknown.AddField(msg);
        }

        public void AddString(string msg)
        {
            _strings.AddField(msg);
        }

        /// <summary>
        /// The position is 0-based here and shifted to SetField's 1-based form, so position 0
        /// writes _strings slot 0. At 255 the byte wraps to 0 and the value is appended instead.
        /// </summary>
        public void AddString(string msg, byte position)
        {
            position++;
            _strings.SetField(msg, position);
        }

        /// <summary>
        /// Writes directly at a 0-based index without growing the array; the array must already
        /// exist and be large enough.
        /// </summary>
        public void SetString(string msg, byte position = 0)
        {
            _strings.UpdateField(msg, position);
        }

        /// <summary>
        /// Adds the text to the end of the most recently added value, for values that span several
        /// lines.
        /// </summary>
        public void AppendLastUnknown(string msg)
        {
            _unknown.AppendLast(msg);
        }

        public void AppendLastString(string msg)
        {
            _strings.AppendLast(msg);
        }

        /// <summary>
        /// The index is 0-based. Out of range or no array gives null.
        /// </summary>
        public string GetString(byte index)
        {
            return _strings.GetFieldAt(index);
        }

        /// <summary>
        /// Adds the property.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public void AddProperty(string key, string value)
        {
            if (_properties == null)
                _properties = new Dictionary<string, string>();

            // An existing key is overwritten, never added twice.
            _properties[key] = value;
        } 
        #endregion

        /// <summary>
        /// The memory manager the viewer hands to the readers it starts.
        /// </summary>
        public static ILogMem TemplateAlgorighm { get; set; }

        /// <summary>
        /// Handled by the viewer, which finds the entry after or before the given one in the log
        /// it was read from.
        /// </summary>
        public static event LogEntryLookup LookupNext;

        public static event LogEntryLookup LookupPrevious;

        public LogEntry()
            : this(0)
        {
        }
        public LogEntry(ILogMem memoryManager)
            : this(memoryManager?.RecommendedSize ?? 0)
        {
        }
        public LogEntry(byte recommendedSize)
        {
            _fields = new LogEntryFields();
            _unknown = new LogEntryFields();
            // A positive size preallocates the strings array only; _fields and _unknown are
            // created on their first set.
            _strings = recommendedSize > 0 ? new LogEntryFields(recommendedSize)  : new LogEntryFields();
        }

        public override string ToString()
        {
            return OriginalLogEntry;
        }

        /// <summary>
        /// Copies the given entry into this instance.
        /// </summary>
        public void Copy(LogEntry logEntry)
        {
            // A line number of 0 in the source is treated as unset, and this instance keeps its
            // own.
            if (logEntry.LogFileLineNumber != 0)
                LogFileLineNumber = logEntry.LogFileLineNumber;

            Date = logEntry.Date;
            _loggerPosition = logEntry._loggerPosition;
            _qualifiedLoggerPosition = logEntry._qualifiedLoggerPosition;
            _fileNamePosition = logEntry._fileNamePosition;
            _locationPosition = logEntry._locationPosition;
            _lineNumberPosition = logEntry._lineNumberPosition;
            _messagePosition = logEntry._messagePosition;
            _methodNamePosition = logEntry._methodNamePosition;
            _priorityPosition = logEntry._priorityPosition;
            _elapsedPosition = logEntry._elapsedPosition;
            _threadPosition = logEntry._threadPosition;
            _ndcPosition = logEntry._ndcPosition;
            _percentPosition = logEntry._percentPosition;
            _domainPosition = logEntry._domainPosition;
            _identityPosition = logEntry._identityPosition;
            _userNamePosition = logEntry._userNamePosition;
            _exceptionPosition = logEntry._exceptionPosition;
            _aspCachePosition = logEntry._aspCachePosition;
            _aspContextPosition = logEntry._aspContextPosition;
            _aspRequestPosition = logEntry._aspRequestPosition;
            _aspSessionPosition = logEntry._aspSessionPosition;
            _uuidPosition = logEntry._uuidPosition;
            _sequenceNumberPosition = logEntry._sequenceNumberPosition;
            _markerPosition = logEntry._markerPosition;
            
            _originalLogEntry = logEntry.OriginalLogEntry;

            // The dictionary and field stores are shared with the source, not copied, so later
            // sets on either entry are visible through both.
            _properties = logEntry._properties;
            _fields = logEntry._fields;
            _unknown = logEntry._unknown;
            _strings = logEntry._strings;
        }
    }

    public delegate LogEntry LogEntryLookup(LogEntry entry);

    /// <summary>
    /// An extendable, durable log entry field
    /// </summary>
    [Serializable]
    internal sealed class LogEntryFields
    {
        /// <summary>
        /// The maximum set field position.
        /// </summary>
        private byte _maxPosition = 0;
        private string[] _fields;

        /// <summary>
        /// Sets the size of the first allocation. After that it tracks the length the array has
        /// grown to.
        /// </summary>
        internal byte RecommendedSize = 0;

        public int Length
        {
            get { return _fields?.Length ?? 0; }
        }

        internal LogEntryFields() : this(0) { }
        internal LogEntryFields(byte recommendedSize)
        {
            // A size of 0 leaves _fields null until the first SetField.
            if (recommendedSize <= 0) return;
            RecommendedSize = recommendedSize;
            _fields = new string[RecommendedSize >= 1 ? RecommendedSize : 1];
        }

        internal void UpdateField(string value, byte position)
        {
            _fields[position] = value;
        }

        /// <summary>
        /// Short strings are interned so the many repeated loggers and priorities across entries
        /// share one instance. Position is 1-based; 0 appends and returns the new position.
        /// </summary>
        internal byte SetField(string value, byte position, bool intern = true)
        {
            if (intern && value != null && value.Length < 64)
                value = string.Intern(value);

            // if position is 0, we don't know
            if (position > 0)
            {
                // With an explicit position the array is not grown, so it must already hold that
                // slot.
                _fields[position - 1] = value;
                return position;
            }

            var currentFieldSize = Length;
            // if position is 0, and fields is null, create
            if (currentFieldSize == 0)
            {
                _fields = new string[RecommendedSize >= 1 ? RecommendedSize : 1];
                _fields[0] = value;
                _maxPosition = 1;
                return _maxPosition;
            }

            // if position is 0, and fields is not at max, increase max by one
            if (_maxPosition == currentFieldSize)
            {
                // Grows by one element at a time. For example, length 3 fully used becomes 4 and
                // RecommendedSize becomes 4. Past 255 the byte cast wraps.
                Array.Resize(ref _fields, currentFieldSize + 1);
                RecommendedSize = (byte)(currentFieldSize + 1);
            }

            // Returns the slot count after the increment, which is also the 1-based position of
            // the value just written.
            _fields[_maxPosition++] = value;
            return _maxPosition;
        }
        internal void AddField(string value)
        {
            SetField(value, 0);
        }

        internal void AppendLast(string value)
        {
            // With nothing appended yet, _maxPosition is 0, GetField returns null and SetField
            // appends a new value. Interning is skipped because joined text is seldom repeated.
            var lastValue = GetField(_maxPosition);
            lastValue = lastValue == null ? value : lastValue + value;
            SetField(lastValue, _maxPosition, false);
        }

        internal string GetField(byte position)
        {
            if (position == 0)
                return null;

            // fields position 0 would be in the array array at 0 (position - 1)
            position -= 1;
            return GetFieldAt(position);
        }

        internal string GetFieldAt(byte index)
        {
            return _fields != null && _fields.Length > index ? _fields[index] : null;
        }

        public string[] GetArray()
        {
            return _fields;
        }
    }
}
