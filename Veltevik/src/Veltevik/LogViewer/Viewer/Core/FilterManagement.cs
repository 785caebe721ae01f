using System.Collections.Generic;
using System.Linq;
using Veltevik.LogViewer.Log;

namespace Veltevik.LogViewer.Viewer.Core
{
	/// <summary>
	/// The main window's filter commands.
	/// </summary>
	internal sealed class FilterManagement
	{
		private readonly LogViewer viewer;
		private readonly List<object> history = new List<object>();
		private int position = -1;
		private bool moving;

		internal FilterManagement(LogViewer viewer)
		{
			this.viewer = viewer;
		}

		/// <summary>
		/// Adds a filter of the current log that shows the entries from item on.
		/// </summary>
		internal void CreateTailFilter(LogItem item)
		{
			var tail = new Filters.SessionFilter { FirstIndex = item == null ? 0 : item.Index + 1 };
			viewer.Controller.AddFilter(viewer.CurrentLogFile, tail.GetFilter());
		}

		/// <summary>
		/// Notes the view shown, unless going back or forward shows it.
		/// </summary>
		internal void Visited(object view)
		{
			if (moving || view == null || (position >= 0 && Equals(history[position], view)))
				return;
			history.RemoveRange(position + 1, history.Count - position - 1);
			history.Add(view);
			position = history.Count - 1;
		}

		/// <summary>
		/// Shows the view shown before (step -1) or after (step 1) the current one in the
		/// history, passing over views that are closed.
		/// </summary>
		internal void Move(int step)
		{
			for (var index = position + step; index >= 0 && index < history.Count; index += step)
			{
				if (!viewer.Controller.IsOpen(history[index]))
					continue;
				position = index;
				moving = true;
				try
				{
					viewer.Controller.Select(history[index]);
				}
				finally
				{
					moving = false;
				}
				return;
			}
		}

		/// <summary>
		/// The navigation bar's commands: show the previous and next filter, the previous and next
		/// matching entry.
		/// </summary>
		internal void PreviousFilter() => StepFilter(-1);

		internal void NextFilter() => StepFilter(1);

		internal void PreviousEntry() => StepEntry(-1);

		internal void NextEntry() => StepEntry(1);

		private static IEnumerable<object> Below(List<Filter> filters)
		{
			return filters.SelectMany(f => new object[] { f }.Concat(Below(f.Filters)));
		}

		/// <summary>
		/// Selects the filter before or after the current view in the tree's order.
		/// </summary>
		private void StepFilter(int step)
		{
			var views = viewer.Controller.TreeNodes.Children.SelectMany(l => new object[] { l }.Concat(Below(l.Filters))).ToList();
			var index = views.IndexOf(viewer.Controller.Selection) + step;
			while (index >= 0 && index < views.Count && !(views[index] is Filter))
				index += step;
			if (index >= 0 && index < views.Count)
				viewer.Controller.Select(views[index]);
		}

		/// <summary>
		/// Selects the entry before or after the focused one in the current grid that a filter of
		/// the current view kept.
		/// </summary>
		private void StepEntry(int step)
		{
			var grid = viewer.CurrentGrid;
			var view = viewer.Controller.Selection;
			var filters = (view as Filter)?.Filters ?? (view as LogFile)?.Filters;
			if (grid == null || filters == null)
				return;
			var kept = new HashSet<LogItem>(filters.SelectMany(f => f.Items));
			grid.SelectNext(kept.Contains, step);
		}
	}
}
