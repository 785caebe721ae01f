using Veltevik.LogViewer.Common;
using Veltevik.LogViewer.Log;

namespace Veltevik.LogViewer.Settings.Notification
{
	/// <summary>
	/// The new entries a filter's notification reports.
	/// </summary>
	internal sealed class NotificationArgs : INotificationArgs
	{
		internal NotificationArgs(Filter filter, int count, string first)
		{
			Filter = filter;
			Subject = filter.LogFile.Name + " / " + filter.Name;
			Message = count + (count == 1 ? " new entry: " : " new entries: ") + first;
		}

		public string Subject { get; }

		public string Message { get; }

		public object CurrentWindow => null;

		/// <summary>
		/// The filter whose new entries these are.
		/// </summary>
		internal Filter Filter { get; }
	}
}
