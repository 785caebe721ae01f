using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Veltevik.Windows.Common.Images
{
	/// <summary>
	/// Makes image lists at other sizes than the program's own.
	/// </summary>
	internal static class ImageScaler
	{
		/// <summary>
		/// The program's small images.
		/// </summary>
		public static ImageList SmallImages;

		/// <summary>
		/// Shows the small image of that index in the picture box.
		/// </summary>
		internal static void SetImage(PictureBox box, int index)
		{
			if (SmallImages != null && index < SmallImages.Images.Count)
				box.Image = SmallImages.Images[index];
		}

		/// <summary>
		/// A copy of the images, each drawn at size by size pixels.
		/// </summary>
		internal static ImageList Scale(ImageList images, int size)
		{
			var scaled = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(size, size) };
			foreach (Image image in images.Images)
			{
				var bitmap = new Bitmap(size, size);
				using (var graphics = Graphics.FromImage(bitmap))
				{
					graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
					graphics.DrawImage(image, 0, 0, size, size);
				}
				scaled.Images.Add(bitmap);
			}
			return scaled;
		}
	}
}
