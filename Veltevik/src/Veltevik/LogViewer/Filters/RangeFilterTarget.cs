using System;
using Veltevik.LogViewer.Log;

namespace Veltevik.LogViewer.Filters
{
	/// <summary>
	/// A date filter that keeps the entries from Start to End, both included.
	/// </summary>
	public sealed class RangeFilterTarget : FilterSettings
	{
		public DateTime Start { get; set; }

		public DateTime End { get; set; }

		internal void SetStartDateEnd(DateTime start, DateTime end)
		{
			Start = start;
			End = end;
		}

		internal override bool Matches(LogItem item)
		{
			return item.Date >= Start && item.Date <= End;
		}

		internal override string Name => Start.ToString(LogItem.DateFormat) + " to " + End.ToString(LogItem.DateFormat);
	}
}
