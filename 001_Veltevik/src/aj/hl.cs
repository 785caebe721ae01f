using DevExpress.XtraBars;

namespace aj
{
	using LogViewer = Veltevik.LogViewer.Viewer.LogViewer;

	/// <summary>
	/// Keeps the main window's toolbar in step with its session button.
	/// </summary>
	internal sealed class hl
	{
		private readonly LogViewer viewer;
		private readonly BarCheckItem session;

		internal hl(LogViewer viewer, BarCheckItem session)
		{
			this.viewer = viewer;
			this.session = session;
		}
	}
}
