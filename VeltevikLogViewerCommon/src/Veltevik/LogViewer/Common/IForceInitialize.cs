namespace Veltevik.LogViewer.Common
{
    /// <summary>
    /// An add-on that must run its setup once at start, before it is used.
    /// </summary>
    public interface IForceInitialize
    {
        void ForceLoad();
    }
}
