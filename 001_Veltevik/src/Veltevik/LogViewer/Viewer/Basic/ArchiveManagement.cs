namespace Veltevik.LogViewer.Viewer.Basic
{
	/// <summary>
	/// Opens the files inside archives through the decompress add-ons.
	/// </summary>
	internal sealed class ArchiveManagement
	{
		private readonly LogViewer viewer;

		internal ArchiveManagement(LogViewer viewer)
		{
			this.viewer = viewer;
		}
	}
}
