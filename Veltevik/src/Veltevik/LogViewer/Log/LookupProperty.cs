namespace Veltevik.LogViewer.Log
{
	/// <summary>
	/// Looks up a property of a log item.
	/// </summary>
	internal sealed class LookupProperty
	{
	}
}
