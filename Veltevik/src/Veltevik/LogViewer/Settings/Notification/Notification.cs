using System;
using System.Collections.Generic;
using Veltevik.LogViewer.Common;
using Veltevik.LogViewer.Log;

namespace Veltevik.LogViewer.Settings.Notification
{
	/// <summary>
	/// How a filter notifies the user of new hits.
	/// </summary>
	internal sealed class Notification
	{
		/// <summary>
		/// Raised to show the new filter hits a notification reports.
		/// </summary>
		public static event Action<INotificationArgs> Notify;

		/// <summary>
		/// Reports the new entries that the filter keeps.
		/// </summary>
		internal void Raise(Filter filter, List<LogItem> items)
		{
			Notify?.Invoke(new NotificationArgs(filter, items.Count, items[0].Message));
		}
	}
}
