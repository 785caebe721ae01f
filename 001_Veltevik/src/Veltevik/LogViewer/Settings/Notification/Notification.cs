using System;
using Veltevik.LogViewer.Common;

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
	}
}
