using Veltevik.LogViewer.Log;

namespace Veltevik.LogViewer.Filters
{
	/// <summary>
	/// A filter of the entries a log gets from one of its entries on: a session started at the
	/// log's end, or its tail after the last entry read.
	/// </summary>
	public sealed class SessionFilter : FilterSettings
	{
		/// <summary>
		/// The index of the first entry kept.
		/// </summary>
		public int FirstIndex { get; set; }

		internal override bool Matches(LogItem item)
		{
			return item.Index >= FirstIndex;
		}

		internal override string Name => "New from entry " + (FirstIndex + 1);
	}
}
