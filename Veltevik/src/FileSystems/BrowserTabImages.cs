using System;
using System.Drawing;

namespace FileSystems
{
	/// <summary>
	/// Asks for the image of a file browser tab.
	/// </summary>
	internal static class BrowserTabImages
	{
		public static event Func<Uri, Image> GetImage;
	}
}
