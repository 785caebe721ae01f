using System.Collections.Generic;
using System.Linq;
using Veltevik.LogViewer.Filters;
using Veltevik.LogViewer.Log;

namespace Veltevik.LogViewer.Rules
{
	/// <summary>
	/// The rules that act on the main window's log files: a rule gives a filter an action that is
	/// run on each entry it keeps, the new ones too.
	/// </summary>
	internal sealed class RuleManager
	{
		internal const string Bookmark = "Bookmark each entry";
		internal const string Highlight = "Highlight its search";
		internal const string Notify = "Notify of new entries";

		private readonly Viewer.LogViewer viewer;
		private readonly Dictionary<Filter, List<string>> rules = new Dictionary<Filter, List<string>>();

		internal RuleManager(Viewer.LogViewer viewer)
		{
			this.viewer = viewer;
		}

		internal List<string> RulesOf(Filter filter)
		{
			return rules.TryGetValue(filter, out var actions) ? actions : new List<string>();
		}

		/// <summary>
		/// Gives the filter the actions and runs them on the entries it keeps.
		/// </summary>
		internal void SetRules(Filter filter, List<string> actions)
		{
			var notified = RulesOf(filter).Contains(Notify);
			rules[filter] = actions;
			if (actions.Contains(Notify))
				filter.Settings.Notification = filter.Settings.Notification ?? new Settings.Notification.Notification();
			else if (notified)
				filter.Settings.Notification = null;
			if (actions.Contains(Highlight) && filter.Settings is FilterDefinition definition)
				viewer.Highlight(filter, definition);
			Run(filter, filter.Items);
		}

		/// <summary>
		/// Runs the rules of the log's filters on the log's new entries.
		/// </summary>
		internal void Apply(LogFile logFile, List<LogItem> items)
		{
			var added = new HashSet<LogItem>(items);
			foreach (var filter in rules.Keys.Where(f => f.LogFile == logFile).ToList())
				Run(filter, filter.Items.Where(added.Contains));
		}

		private void Run(Filter filter, IEnumerable<LogItem> items)
		{
			var marks = RulesOf(filter).Contains(Bookmark) ? items.Where(i => !i.Bookmarked).ToList() : new List<LogItem>();
			if (marks.Count > 0)
				viewer.Workspace.Bookmarks.Toggle(marks);
		}
	}
}
