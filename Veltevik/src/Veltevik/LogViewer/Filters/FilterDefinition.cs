using Veltevik.LogViewer.Log;

namespace Veltevik.LogViewer.Filters
{
	/// <summary>
	/// A text filter: it keeps the entries whose text, or the value of the matcher's column,
	/// the matcher finds.
	/// </summary>
	public sealed class FilterDefinition : FilterSettings
	{
		private static readonly PatternMatcher NoMatcher = new PatternMatcher(string.Empty, false, false, false, null);

		/// <summary>
		/// The matcher, or null while none is set.
		/// </summary>
		public PatternMatcher Arguments { get; set; }

		public bool WithGlobalHighlight { get; set; }

		public PatternMatcher Matcher => Arguments ?? NoMatcher;

		public string Text => Matcher.Pattern;

		/// <summary>
		/// Sets the matcher.
		/// </summary>
		internal void __n1262e87640daa030bfc92beb(PatternMatcher matcher)
		{
			Arguments = matcher;
		}

		/// <summary>
		/// A matcher for a wildcard pattern.
		/// </summary>
		internal static PatternMatcher WildcardMatcher(string pattern, bool caseSensitive, bool wholeWord, string column)
		{
			return new PatternMatcher(pattern, caseSensitive, wholeWord, true, column) { IsWildcardOriginally = true };
		}

		internal override bool Matches(LogItem item)
		{
			var column = Matcher.Tag as string;
			return Matcher.IsMatch(column == null ? item.Entry.OriginalLogEntry : item.ValueOf(column));
		}

		internal override string Name => (Matcher.Tag == null ? string.Empty : Matcher.Tag + ": ") + Text;
	}
}
