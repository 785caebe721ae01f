namespace Veltevik.LogViewer.Log.Columns
{
	/// <summary>
	/// The grid columns of a log view.
	/// </summary>
	internal sealed class ColumnCollection
	{
	}
}
