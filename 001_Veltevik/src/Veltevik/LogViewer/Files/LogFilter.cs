using App.TextFilters;
using Properties2;
using Veltevik.LogViewer.Log;

namespace Veltevik.LogViewer.Files
{
	/// <summary>
	/// A list filter: it keeps the entries whose value of the Target field the filter query
	/// (Text) matches. Thread, logger and level filters are list filters on their field, a value
	/// filter is one on any column.
	/// </summary>
	public sealed class LogFilter : FilterSettings
	{
		private FilterQuery query;

		public string Text { get; set; } = string.Empty;

		public FilterType FilterType { get; set; }

		public string Target { get; set; }

		internal void Configure(string text, bool include, FilterType type, string target)
		{
			Text = text;
			Include = include;
			FilterType = type;
			Target = target;
			query = null;
		}

		internal override bool Matches(LogItem item)
		{
			return (query ?? (query = FilterQuery.Parse(Text))).IsMatch(item.ValueOf(Target));
		}

		internal override string Name => FilterType == FilterType.LogLevelFilter ? Text : Target + ": " + Text;
	}
}
