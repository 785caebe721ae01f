namespace Veltevik.LogViewer.Common
{
    /// <summary>
    /// Marks a public type in an add-on assembly that the viewer creates when it loads the
    /// add-ons beside it at start.
    /// </summary>
    public interface IAddOn
    {
    }
}
