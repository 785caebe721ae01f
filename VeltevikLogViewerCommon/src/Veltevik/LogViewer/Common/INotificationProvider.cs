using System;

namespace Veltevik.LogViewer.Common
{
    /// <summary>
    /// Notifies the user (in a fashion specific to the provider) of match events.
    /// </summary>
    public interface INotificationProvider
    {
        bool Initialized { get; }

        /// <summary>
        /// Says whether the provider shows a desktop alert.
        /// </summary>
        bool IsDesktopAlert { get; }
        
        /// <summary>
        /// Used to sent the show new filter hits callback to the notification.
        /// </summary>
        /// <param name="showFilter"></param>
        void Initialize(Action<INotificationArgs> showFilter);

        /// <summary>
        /// Show the new filter hits in the log.
        /// </summary>
        /// <param name="args"></param>
        void Show(INotificationArgs args);
    }
}
