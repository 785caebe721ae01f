using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace App.TextFilters
{
	/// <summary>
	/// The query of a list filter: terms separated by '|', each a name or, with '*' in it, a
	/// wildcard pattern; a value matches when it equals a name or fits a pattern, ignoring case.
	/// </summary>
	internal sealed class FilterQuery
	{
		internal const string Separator = "|";

		private readonly List<Regex> terms;

		private FilterQuery(IEnumerable<string> terms)
		{
			this.terms = terms.Select(t => new Regex("^" + Regex.Escape(t).Replace(@"\*", ".*") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline)).ToList();
		}

		internal static FilterQuery Parse(string text)
		{
			return new FilterQuery(SplitTerms(text));
		}

		internal bool IsMatch(string value)
		{
			return value != null && terms.Any(t => t.IsMatch(value));
		}

		/// <summary>
		/// The terms of the query, trimmed, without empty ones.
		/// </summary>
		internal static List<string> SplitTerms(string text)
		{
			return (text ?? string.Empty).Split(new[] { Separator }, StringSplitOptions.None).Select(t => t.Trim()).Where(t => t.Length > 0).ToList();
		}

		internal static bool HasMultipleTerms(string text)
		{
			return SplitTerms(text).Count > 1;
		}

		internal static string Join(IEnumerable<string> terms)
		{
			return string.Join(" " + Separator + " ", terms);
		}

		/// <summary>
		/// The wildcard terms of the query; with keepExclude, a leading '!' stays in front.
		/// </summary>
		internal static string ExtractPatterns(string text, bool keepExclude)
		{
			var trimmed = (text ?? string.Empty).TrimStart();
			var exclude = trimmed.StartsWith("!");
			var patterns = Join(SplitTerms(exclude ? trimmed.Substring(1) : trimmed).Where(t => t.Contains("*")));
			return exclude && keepExclude && patterns.Length > 0 ? "!" + patterns : patterns;
		}
	}
}
