using System.Windows.Forms;

namespace Veltevik.FileSystem.Browser.Utils
{
	/// <summary>
	/// The file browser's shared resources.
	/// </summary>
	internal static class FileSystemManager
	{
		/// <summary>
		/// The file browser's small file-type images.
		/// </summary>
		public static ImageList SmallImages = new ImageList();

		/// <summary>
		/// Called when the main window's DPI changes.
		/// </summary>
		internal static void Rescale()
		{
		}
	}
}
