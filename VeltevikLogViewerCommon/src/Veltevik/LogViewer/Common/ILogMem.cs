namespace Veltevik.LogViewer.Common
{
    /// <summary>
    /// Shared by the entries of one read, so that each new entry starts with a strings array as
    /// large as the one the entries before it needed.
    /// </summary>
    public interface ILogMem
    {
        byte RecommendedSize { get; }
    }
}
