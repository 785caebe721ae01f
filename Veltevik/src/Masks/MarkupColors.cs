using System.Drawing;

namespace Masks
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
			return Fonts.ControlHelper.UsesDarkTheme() ? Color.LightSkyBlue : Color.RoyalBlue;
		}
	}
}
