using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Veltevik.LogViewer.Common;

namespace Veltevik.LogViewer.LogParsers
{
	/// <summary>
	/// Parses the lines a log4net-style conversion pattern writes, such as
	/// "%date [%thread] %-5level %logger - %message%newline". Each conversion element becomes a
	/// field of the entry; the text between elements must appear as it is. A date is read with the
	/// element's format ("%date{HH:mm:ss}") or, without one, as ISO 8601.
	/// </summary>
	internal sealed class PatternParser : ILogParser, IColumnManagement, IDateOverride
	{
		private static readonly Regex Conversion = new Regex(@"%(?<pad>-?\d+)?(?<trunc>\.\d+)?(?<name>[A-Za-z][A-Za-z\-]*|%)(\{(?<option>[^}]*)\})?");

		private static readonly Dictionary<string, ElementType> Names = new Dictionary<string, ElementType>(StringComparer.Ordinal)
		{
			{ "a", ElementType.AppDomain }, { "appdomain", ElementType.AppDomain },
			{ "aspnet-cache", ElementType.AspnetCache }, { "aspnet-context", ElementType.AspnetContext },
			{ "aspnet-request", ElementType.AspnetRequest }, { "aspnet-session", ElementType.AspnetSession },
			{ "c", ElementType.Logger }, { "logger", ElementType.Logger },
			{ "C", ElementType.Class }, { "class", ElementType.Class }, { "type", ElementType.Class },
			{ "d", ElementType.Date }, { "date", ElementType.Date }, { "utcdate", ElementType.UtcDate },
			{ "exception", ElementType.Exception },
			{ "F", ElementType.FileName }, { "file", ElementType.FileName },
			{ "l", ElementType.Location }, { "location", ElementType.Location },
			{ "L", ElementType.LineNumber }, { "line", ElementType.LineNumber },
			{ "m", ElementType.Message }, { "message", ElementType.Message },
			{ "M", ElementType.MethodName }, { "method", ElementType.MethodName },
			{ "n", ElementType.NewLine }, { "newline", ElementType.NewLine },
			{ "p", ElementType.Priority }, { "level", ElementType.Priority },
			{ "r", ElementType.Timestamp }, { "timestamp", ElementType.Timestamp },
			{ "t", ElementType.Thread }, { "thread", ElementType.Thread },
			{ "x", ElementType.NDC }, { "ndc", ElementType.NDC },
			{ "X", ElementType.Properties }, { "P", ElementType.Properties }, { "mdc", ElementType.Properties },
			{ "property", ElementType.Properties }, { "properties", ElementType.Properties },
			{ "u", ElementType.Identity }, { "identity", ElementType.Identity },
			{ "w", ElementType.Username }, { "username", ElementType.Username },
			{ "%", ElementType.Percent }, { "marker", ElementType.Marker },
			{ "sn", ElementType.SequenceNumber }, { "sequenceNumber", ElementType.SequenceNumber },
			{ "uuid", ElementType.UUID },
		};

		private readonly List<Element> elements = new List<Element>();
		private readonly List<string> warnings = new List<string>();
		private Regex line;
		private string dateFormat;

		public PatternParser(string pattern)
		{
			Initialize(pattern);
		}

		public string Arguments { get; private set; }

		/// <summary>
		/// The culture dates are read in.
		/// </summary>
		internal CultureInfo Culture { get; set; } = CultureInfo.InvariantCulture;

		/// <summary>
		/// The format of dates whose element names none; null or empty for ISO 8601. Setting it
		/// builds the parser again, since a date takes the text that its format writes.
		/// </summary>
		internal string DateFormat
		{
			get { return dateFormat; }
			set
			{
				if (value == dateFormat)
					return;
				dateFormat = value;
				Initialize(Arguments);
			}
		}

		public DateOverrideType DateOverrideType { get; internal set; }

		/// <summary>
		/// The day that dates are put on, keeping their time of day, or null.
		/// </summary>
		public DateTime? DateOverride { private get; set; }

		public bool AcceptsConfiguration()
		{
			return true;
		}

		/// <summary>
		/// Builds the parser for the conversion pattern in arguments.
		/// </summary>
		public void Initialize(string arguments)
		{
			Arguments = arguments;
			elements.Clear();
			warnings.Clear();
			var regex = new StringBuilder("^");
			var at = 0;
			foreach (Match match in Conversion.Matches(arguments ?? string.Empty))
			{
				regex.Append(Regex.Escape(arguments.Substring(at, match.Index - at)));
				at = match.Index + match.Length;
				var name = match.Groups["name"].Value;
				if (!Names.TryGetValue(name, out var type))
				{
					warnings.Add("Unknown conversion element %" + name + "; it is read as text.");
					type = ElementType.String;
				}
				if (type == ElementType.Percent)
				{
					regex.Append('%');
					continue;
				}
				if (type == ElementType.NewLine)
					continue;
				var group = "e" + elements.Count;
				var element = new Element(type, group, match.Groups["option"].Value);
				elements.Add(element);
				// A padded element is filled with spaces: after its text when the padding is
				// negative (%-5level), before it otherwise.
				var pad = match.Groups["pad"].Value;
				regex.Append(pad.Length > 0 && !pad.StartsWith("-") ? " *" : string.Empty)
					.Append("(?<").Append(group).Append(">").Append(type == ElementType.Message ? ".*" : element.IsDate ? element.Expression(this) : ".*?").Append(")")
					.Append(pad.StartsWith("-") ? " *" : string.Empty);
			}
			regex.Append(Regex.Escape((arguments ?? string.Empty).Substring(at))).Append("$");
			if (elements.Count == 0)
				warnings.Add("The pattern has no conversion elements.");
			line = new Regex(regex.ToString(), RegexOptions.Compiled);
		}

		public List<string> GetWarnings()
		{
			return warnings.Count == 0 ? null : new List<string>(warnings);
		}

		public bool IsLogEntry(string logLine)
		{
			return TryMatch(logLine) != null;
		}

		/// <summary>
		/// Fills newEntry from the line; Fail when the line is not one the pattern writes.
		/// </summary>
		public ParseResult Parse(string logLine, LogEntry newEntry)
		{
			var match = TryMatch(logLine);
			if (match == null)
				return ParseResult.Fail;
			foreach (var element in elements)
				element.Set(newEntry, match.Groups[element.Group].Value, this);
			if (DateOverride != null)
				newEntry.Date = DateOverride.Value.Date + newEntry.Date.TimeOfDay;
			newEntry.SetOriginalLogEntry(new StringBuilder(logLine));
			return ParseResult.Success;
		}

		/// <summary>
		/// A column for each element of the pattern, in the pattern's order.
		/// </summary>
		public List<FieldColumnInfo> GetSupportedTypes()
		{
			var columns = new List<FieldColumnInfo>();
			foreach (var element in elements)
				columns.Add(new FieldColumnInfo(element.Type, element.Type == ElementType.Priority ? "Level" : element.Type.ToString(), true, columns.Count));
			return columns;
		}

		/// <summary>
		/// The match, when every date element holds a date.
		/// </summary>
		private Match TryMatch(string logLine)
		{
			var match = line.Match(logLine ?? string.Empty);
			if (!match.Success)
				return null;
			foreach (var element in elements)
				if (element.IsDate && !element.TryDate(match.Groups[element.Group].Value, this, out _))
					return null;
			return match;
		}

		private sealed class Element
		{
			private static readonly string[] Iso8601 = { "yyyy-MM-dd HH:mm:ss,fff", "yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss.fffffffK", "yyyy-MM-ddTHH:mm:ss.fffK", "yyyy-MM-ddTHH:mm:ssK" };

			private readonly string option;

			internal Element(ElementType type, string group, string option)
			{
				Type = type;
				Group = group;
				this.option = option;
			}

			internal ElementType Type { get; }

			internal string Group { get; }

			private const string StandardFormats = "dDfFgGmMoOrRsStTuUyY";

			internal bool IsDate => Type == ElementType.Date || Type == ElementType.UtcDate;

			/// <summary>
			/// The element's format, else the parser's, else ISO 8601. A one-letter format that is
			/// not a standard one is a custom format of one specifier, which .NET writes with a %.
			/// </summary>
			private string[] Formats(PatternParser parser)
			{
				var format = string.IsNullOrEmpty(option) ? parser.DateFormat : option;
				return format == "ABSOLUTE" ? new[] { "HH:mm:ss,fff" }
					: format == "DATE" ? new[] { "dd MMM yyyy HH:mm:ss,fff" }
					: string.IsNullOrEmpty(format) || format == "ISO8601" ? Iso8601
					: new[] { format.Length == 1 && StandardFormats.IndexOf(format[0]) < 0 ? "%" + format : format };
			}

			/// <summary>
			/// Reads the date with the element's formats in the parser's culture.
			/// </summary>
			internal bool TryDate(string text, PatternParser parser, out DateTime date)
			{
				return DateTime.TryParseExact(text.Trim(), Formats(parser), parser.Culture, DateTimeStyles.AllowWhiteSpaces, out date);
			}

			/// <summary>
			/// The text that the element's formats write, whatever follows it: digits for numbers,
			/// letters for names, the format's other characters as they are. A standard one-letter
			/// format writes one of the culture's patterns for it.
			/// </summary>
			internal string Expression(PatternParser parser)
			{
				var expressions = new List<string>();
				foreach (var format in Formats(parser).SelectMany(f => f.Length == 1 ? parser.Culture.DateTimeFormat.GetAllDateTimePatterns(f[0]) : new[] { f }))
				{
					var expression = new StringBuilder();
					for (var i = 0; i < format.Length; i++)
					{
						var c = format[i];
						var count = 1;
						while (char.IsLetter(c) && i + count < format.Length && format[i + count] == c)
							count++;
						if (c == '\'' || c == '"')
						{
							var end = format.IndexOf(c, i + 1);
							end = end < 0 ? format.Length : end;
							expression.Append(Regex.Escape(format.Substring(i + 1, end - i - 1)));
							count = end - i + 1;
						}
						else if (c == '\\' && i + 1 < format.Length)
						{
							expression.Append(Regex.Escape(format[i + 1].ToString()));
							count = 2;
						}
						else if ((c == 'd' || c == 'M') && count > 2)
							expression.Append(@"\p{L}+\.?");
						else if (c == 'f')
							expression.Append(@"\d{" + count + "}");
						else if ("yMdHhms".IndexOf(c) >= 0)
							expression.Append(@"\d+");
						else if (c == 'F')
							expression.Append(@"\d*");
						else if ("tzKg".IndexOf(c) >= 0)
							expression.Append(@"\S*");
						else if (c == ':' || c == '/')
							expression.Append(@"\D+?");
						else if (c != '%')
							expression.Append(Regex.Escape(format.Substring(i, count)));
						i += count - 1;
					}
					expressions.Add(expression.ToString());
				}
				return "(?:" + string.Join("|", expressions) + ")";
			}

			internal void Set(LogEntry entry, string text, PatternParser parser)
			{
				var value = Type == ElementType.Message ? text : text.Trim();
				switch (Type)
				{
					case ElementType.Date:
					case ElementType.UtcDate:
						TryDate(value, parser, out var date);
						entry.Date = date;
						break;
					case ElementType.Logger: entry.Logger = value; break;
					case ElementType.Class: entry.QualifiedLogger = value; break;
					case ElementType.FileName: entry.FileName = value; break;
					case ElementType.Location: entry.Location = value; break;
					case ElementType.LineNumber: entry.LineNumber = value; break;
					case ElementType.Message: entry.Message = value; break;
					case ElementType.MethodName: entry.MethodName = value; break;
					case ElementType.Priority: entry.Priority = value; break;
					case ElementType.Timestamp: entry.Elapsed = value; break;
					case ElementType.Thread: entry.Thread = value; break;
					case ElementType.NDC: entry.NDC = value; break;
					case ElementType.AppDomain: entry.Domain = value; break;
					case ElementType.AspnetCache: entry.AspCache = value; break;
					case ElementType.AspnetContext: entry.AspContext = value; break;
					case ElementType.AspnetRequest: entry.AspRequest = value; break;
					case ElementType.AspnetSession: entry.AspSession = value; break;
					case ElementType.Exception: entry.Exception = value; break;
					case ElementType.Identity: entry.Identity = value; break;
					case ElementType.Username: entry.UserName = value; break;
					case ElementType.Marker: entry.Marker = value; break;
					case ElementType.SequenceNumber: entry.SequenceNumber = value; break;
					case ElementType.UUID: entry.UUID = value; break;
					case ElementType.Properties: entry.AddProperty(Group, value); break;
					default: entry.AddString(value); break;
				}
			}
		}
	}
}
