using System.Collections.Generic;
using Veltevik.LogViewer.Common;

namespace GridRowPainting
{
	/// <summary>
	/// What a RowStylePainter needs to know about the rows it paints: the text highlights whose
	/// matches it paints in their colours.
	/// </summary>
	internal sealed class GridRowStyleSource
	{
		internal List<SearchHighlightCriteria> Highlights { get; } = new List<SearchHighlightCriteria>();
	}
}
