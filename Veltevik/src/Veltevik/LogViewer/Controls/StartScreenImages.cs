using System.Windows.Forms;

namespace Veltevik.LogViewer.Controls
{
	/// <summary>
	/// The images the start screen's views use.
	/// </summary>
	internal static class StartScreenImages
	{
		public static ImageList Images;
	}
}
