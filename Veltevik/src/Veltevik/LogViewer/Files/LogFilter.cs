using System.Linq;
using App.TextFilters;
using Veltevik.LogViewer.Filters;
using Veltevik.LogViewer.Log;

namespace Veltevik.LogViewer.Files
{
	/// <summary>
	/// A list filter: it keeps the entries whose value of the Target field the filter query
	/// (Text) matches. Thread, logger and level filters are list filters on their field, a value
	/// filter is one on any column. A custom filter is the add-on filter that Target names,
	/// given Text as its arguments.
	/// </summary>
	public sealed class LogFilter : FilterSettings
	{
		private FilterQuery query;
		private Common.ILogFilter custom;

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
			custom = null;
		}

		internal override bool Matches(LogItem item)
		{
			if (FilterType == FilterType.Custom)
				return (custom ?? (custom = CreateCustom()))?.Show(item.Entry) == true;
			return (query ?? (query = FilterQuery.Parse(Text))).IsMatch(item.ValueOf(Target));
		}

		/// <summary>
		/// A new add-on filter of the name, initialized with the arguments; null when no add-on
		/// has it.
		/// </summary>
		private Common.ILogFilter CreateCustom()
		{
			var addOn = Plugins.AddOnLoader.AddOns.OfType<Common.ILogFilter>().FirstOrDefault(f => f.Name == Target);
			var filter = addOn == null ? null : (Common.ILogFilter)System.Activator.CreateInstance(addOn.GetType());
			filter?.Initialize(Text);
			return filter;
		}

		internal override string Name => FilterType == FilterType.LogLevelFilter ? Text : Target + ": " + Text;
	}
}
