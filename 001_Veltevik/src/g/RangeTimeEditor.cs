using System.Windows.Forms;

namespace g
{
	/// <summary>
	/// Edits a range of dates and times; the masks and images are shared by every editor.
	/// </summary>
	internal sealed class RangeTimeEditor : UserControl
	{
		public static string DateMask;
		public static string TimeMask;
		public static ImageList vdo;
	}
}
