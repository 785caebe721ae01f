using System.Windows.Forms;

namespace cq
{
	/// <summary>
	/// The images the start screen's views use.
	/// </summary>
	internal static class wl
	{
		public static ImageList Images;
	}
}
