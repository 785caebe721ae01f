using System;
using System.Linq;
using Veltevik.LogViewer.Common;
using Veltevik.LogViewer.Settings.Notification;

namespace Veltevik.LogViewer.Viewer
{
	/// <summary>
	/// Shows the main window's notifications, through the providers that add-ons add and its
	/// own, which shows them in the status bar.
	/// </summary>
	internal sealed class NotificationHandler : INotificationProvider
	{
		private readonly LogViewer viewer;

		internal NotificationHandler(LogViewer viewer)
		{
			this.viewer = viewer;
		}

		public bool Initialized => true;

		public bool IsDesktopAlert => false;

		public void Initialize(Action<INotificationArgs> showFilter)
		{
		}

		public void Show(INotificationArgs args)
		{
			viewer.ShowNote(args.Subject + ": " + args.Message);
		}

		/// <summary>
		/// Shows the new filter hits a notification reports.
		/// </summary>
		internal void Notify(INotificationArgs args)
		{
			foreach (var provider in new INotificationProvider[] { this }.Concat(Plugins.AddOnLoader.AddOns.OfType<INotificationProvider>()))
			{
				if (!provider.Initialized)
					provider.Initialize(shown => viewer.Controller.Select((shown as NotificationArgs)?.Filter));
				provider.Show(args);
			}
		}
	}
}
