namespace Veltevik.LogViewer.Common
{
    /// <summary>
    /// A reader that wants to know whether the viewer is tailing its log.
    /// </summary>
    public interface ITailChangedNotification
    {
        /// <summary>
        /// Called once, before the first read, with the tail state the log starts with.
        /// </summary>
        void SetTailInitialValue(bool enabled);

        /// <summary>
        /// Called each time the user turns tail on or off.
        /// </summary>
        void SetTailChanged(bool enabled);
    }
}
