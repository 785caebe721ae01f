/*
 * Carries the subject, message and window object handed to a notification provider.
 */
namespace Veltevik.LogViewer.Common
{
    public interface INotificationArgs
    {
        string Subject { get; }
        string Message { get; }
        object CurrentWindow { get; }
    }

}
