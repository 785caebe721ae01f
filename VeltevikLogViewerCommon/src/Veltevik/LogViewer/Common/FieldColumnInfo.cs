using System;
using System.Collections.Generic;

namespace Veltevik.LogViewer.Common
{
    /// <summary>
    /// Tracks the details of how we define fields as columns.
    /// We can't use the generic ExpressionColumn because we need to match it with a log type.
    /// </summary>
    public class FieldColumnInfo
    {
        /// <summary>
        /// Type decides the string and date groupings below; it is fixed once constructed.
        /// </summary>
        public ElementType Type { get; private set; }

        public string Caption { get; private set; }

        public bool Visible { get; set; }

        public int VisibleIndex { get; set; }

        /// <summary>
        /// Write-only from outside; read it through GetWidth, which stores the default on first
        /// use.
        /// </summary>
        public int? Width { private get; set; }

        /// <summary>
        /// FieldNames and LogFiles are parallel arrays: FieldNames[i] is the field key used in
        /// LogFiles[i]. Both stay null until the first AddFieldName.
        /// </summary>
        public string[] FieldNames { get; private set; }

        public string[] LogFiles { get; private set; }

        public bool IsString()
        {
            return Type == ElementType.String || Type == ElementType.NonContinuousString;
        }

        public bool IsDate()
        {
            return Type == ElementType.Date || Type == ElementType.UtcDate;
        }

        public FieldColumnInfo(ElementType type, bool visible, int? width = null)
        {
            Type = type;
            Visible = visible;
            Width = width;
        }

        public FieldColumnInfo(ElementType type, string caption, bool visible, int visibleIndex)
            : this(type, visible, null)
        {
            Caption = caption;
            VisibleIndex = visibleIndex;
        }

        public FieldColumnInfo(ElementType type, string caption, bool visible, int visibleIndex, int? width)
            : this(type, visible, width)
        {
            Caption = caption;
            VisibleIndex = visibleIndex;
        }

        /// <summary>
        /// Used only by Clone. The arrays are copied so that a later AddFieldName on either
        /// instance leaves the other untouched.
        /// </summary>
        FieldColumnInfo(ElementType type, string caption, bool visible, int visibleIndex, int? width, string[] fieldNames, string[] logFiles)
            : this(type, visible, width)
        {
            Caption = caption;
            VisibleIndex = visibleIndex;
            FieldNames = fieldNames == null ? null : new List<string>(fieldNames).ToArray();
            LogFiles = logFiles == null ? null : new List<string>(logFiles).ToArray();
        }

        /// <summary>
        /// Each log file gets at most one field name, matched by path ignoring case; a second key
        /// for the same file is dropped silently.
        /// </summary>
        public void AddFieldName(string key, string logFileFullPath)
        {
            // only add a single field to each file
            // multiple fields in multiple types of logs is OK (hello 4.0, 4.2, 4.5)
            if (AlreadyAdded(logFileFullPath, LogFiles))
                return;
            
            FieldNames = AddToArray(key, FieldNames);
            LogFiles = AddToArray(logFileFullPath, LogFiles);
        }

        bool AlreadyAdded(string key, string[] existing)
        {
            if (existing == null)
                return false;

            foreach (var item in existing)
            {
                if (string.Equals(key, item, StringComparison.OrdinalIgnoreCase))
                    return true;

            }
            return false;
        }

        /// <summary>
        /// Returns a new array one longer rather than changing the old one, so arrays handed out
        /// earlier stay as they were.
        /// </summary>
        string[] AddToArray(string key, string[] existing)
        {
            if (existing == null)
                return new[] { key };

            var current = new List<string>(existing) { key };
            return current.ToArray();
        }

        /// <summary>
        /// gets the width of the column: the value the class defines, or if none is defined, the provided value (which is then kept)
        /// </summary>
        /// <param name="defaultVal"></param>
        /// <returns></returns>
        public int GetWidth(int defaultVal)
        {
            // The first caller's default is kept: GetWidth(80) then GetWidth(120) both return 80.
            if (!Width.HasValue)
                Width = defaultVal;

            return Width.Value;
        }

        public FieldColumnInfo Clone()
        {
            // Width is private-get, so this in-class call is the only way to carry it into the
            // copy.
            return new FieldColumnInfo(Type, Caption, Visible, VisibleIndex, Width, FieldNames, LogFiles);
        }

        public override string ToString()
        {
            // An instance built without a caption shows the element type name instead.
            return Caption?? Type.ToString();
        }
    }
}
