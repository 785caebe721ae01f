using System;
using Veltevik.LogViewer.Log;

namespace Veltevik.LogViewer.Filters
{
	/// <summary>
	/// A date filter on a time before Date: the tail, the entries of the last Start before it;
	/// or a point in time, the entries from Date on or, looking backward, up to Date.
	/// </summary>
	public sealed class TimeFilterTarget : FilterSettings
	{
		public TimeFilterTarget()
		{
		}

		internal TimeFilterTarget(DateTime date)
		{
			Date = date;
		}

		public TimeSpan Start { get; set; }

		public DateTime Date { get; set; }

		public bool IsBackwardLooking { get; set; }

		public bool IsPointInTime { get; set; }

		internal void SetTime(TimeSpan span)
		{
			Start = span;
			IsPointInTime = false;
		}

		internal void SetTime(DateTime date, bool backward)
		{
			Date = date;
			IsBackwardLooking = backward;
			IsPointInTime = true;
		}

		internal override bool Matches(LogItem item)
		{
			if (!IsPointInTime)
				return item.Date >= Date - Start;
			return IsBackwardLooking ? item.Date <= Date : item.Date >= Date;
		}

		internal override string Name => IsPointInTime
			? (IsBackwardLooking ? "Up to " : "From ") + Date.ToString(LogItem.DateFormat)
			: "Last " + Start;
	}
}
