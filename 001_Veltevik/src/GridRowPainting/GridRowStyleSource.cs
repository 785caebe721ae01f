using System;
using System.Collections.Generic;
using Veltevik.LogViewer.Common;
using Veltevik.LogViewer.Log;

namespace GridRowPainting
{
	/// <summary>
	/// What a RowStylePainter needs to know about the rows it paints: the item of a row, and the
	/// text highlights whose matches it paints in their colours.
	/// </summary>
	internal sealed class GridRowStyleSource
	{
		internal Func<int, LogItem> GetItem { get; set; } = row => null;

		internal List<SearchHighlightCriteria> Highlights { get; } = new List<SearchHighlightCriteria>();
	}
}
