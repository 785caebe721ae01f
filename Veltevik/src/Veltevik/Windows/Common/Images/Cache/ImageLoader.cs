using System;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Veltevik.Windows.Common.Images.Cache
{
	/// <summary>
	/// Loads the program's image lists from an embedded resource of the owner's assembly. The
	/// resource holds one image strip per list, each as a 32-bit length followed by a PNG whose
	/// height is the size of its square images.
	/// </summary>
	internal sealed class ImageLoader : IDisposable
	{
		private readonly Type owner;
		private readonly string resourceName;
		private readonly int count;
		private Task<ImageList[]> loading;

		internal ImageLoader(Type owner, string resourceName, int count)
		{
			this.owner = owner;
			this.resourceName = resourceName;
			this.count = count;
		}

		/// <summary>
		/// Starts reading the image lists in the background.
		/// </summary>
		internal void StartLoading()
		{
			if (loading == null)
				loading = Task.Run(() => Load());
		}

		/// <summary>
		/// The image lists, in the order the resource holds them, once they are read.
		/// </summary>
		internal ImageList[] GetImageLists()
		{
			StartLoading();
			return loading.Result;
		}

		private ImageList[] Load()
		{
			var lists = new ImageList[count];
			using (var stream = owner.Assembly.GetManifestResourceStream(resourceName))
			{
				if (stream == null)
					throw new FileNotFoundException("Missing image resource " + resourceName);
				var reader = new BinaryReader(stream);
				for (var i = 0; i < count; i++)
				{
					var length = reader.ReadInt32();
					// The list splits the strip when it is first used, so the strip is kept.
					var strip = (Bitmap)Image.FromStream(new MemoryStream(reader.ReadBytes(length)));
					lists[i] = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(strip.Height, strip.Height) };
					lists[i].Images.AddStrip(strip);
				}
			}
			return lists;
		}

		public void Dispose()
		{
			loading = null;
		}
	}
}
