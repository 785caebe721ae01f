namespace Veltevik.LogViewer.Common
{
    /// <summary>
    /// The viewer's main window, as add-ons see it.
    /// </summary>
    public interface ILogViewer
    {
    }
}
