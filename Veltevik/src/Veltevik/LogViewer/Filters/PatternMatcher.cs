using System.Text.RegularExpressions;

namespace Veltevik.LogViewer.Filters
{
	/// <summary>
	/// What a text filter searches for: a plain text, a regular expression or a wildcard pattern
	/// ('*' and '?'), with or without case and as a whole word only; Tag names the column it
	/// searches, or is null for the whole entry.
	/// </summary>
	public sealed class PatternMatcher
	{
		private Regex regex;

		public PatternMatcher()
		{
		}

		public PatternMatcher(string pattern, bool caseSensitive, bool wholeWord, bool isRegex, string column)
		{
			Pattern = pattern;
			IsCaseSensitive = caseSensitive;
			MatchWholeWord = wholeWord;
			IsRegex = isRegex;
			Tag = column;
		}

		public string Pattern { get; set; }

		public bool IsCaseSensitive { get; set; }

		public bool MatchWholeWord { get; set; }

		public bool IsRegex { get; set; }

		public bool IsWildcardOriginally { get; set; }

		public object Tag { get; set; }

		/// <summary>
		/// Throws an ArgumentException when the pattern, read as a regular expression, is not one.
		/// </summary>
		internal static void ValidatePattern(string pattern, bool isRegex)
		{
			new Regex(isRegex ? pattern : Regex.Escape(pattern));
		}

		/// <summary>
		/// Whether the pattern holds a wildcard.
		/// </summary>
		internal static bool HasWildcard(string pattern)
		{
			return pattern.IndexOfAny(new[] { '*', '?' }) >= 0;
		}

		internal bool IsMatch(string text)
		{
			if (regex == null)
			{
				var expression = IsWildcardOriginally ? Regex.Escape(Pattern).Replace(@"\*", ".*").Replace(@"\?", ".")
					: IsRegex ? Pattern : Regex.Escape(Pattern ?? string.Empty);
				regex = new Regex(MatchWholeWord ? @"\b" + expression + @"\b" : expression,
					(IsCaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase) | RegexOptions.Singleline);
			}
			return text != null && regex.IsMatch(text);
		}
	}
}
