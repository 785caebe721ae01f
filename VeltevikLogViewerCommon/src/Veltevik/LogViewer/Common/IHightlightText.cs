/*
 * Exposes the search highlight criteria held by the implementing component.
 */
namespace Veltevik.LogViewer.Common
{
    public interface IHightlightText
    {
        SearchHighlightCriteria HighlightCriteria { get; }
    }
}
