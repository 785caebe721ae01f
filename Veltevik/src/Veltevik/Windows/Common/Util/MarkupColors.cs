using System.Drawing;

namespace Veltevik.Windows.Common.Util
{
	/// <summary>
	/// The colours of the program's markup.
	/// </summary>
	internal static class MarkupColors
	{
		/// <summary>
		/// The colour links are shown in, lighter on a dark skin.
		/// </summary>
		internal static Color LinkColor()
		{
			return ControlHelper.UsesDarkTheme() ? Color.LightSkyBlue : Color.RoyalBlue;
		}
	}
}
