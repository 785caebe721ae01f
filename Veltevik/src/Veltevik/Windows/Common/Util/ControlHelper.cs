using System;

namespace Veltevik.Windows.Common.Util
{
	/// <summary>
	/// Lets controls ask whether the program shows a dark skin.
	/// </summary>
	internal static class ControlHelper
	{
		public static Func<bool> IsDarkSkin;

		internal static bool UsesDarkTheme()
		{
			return IsDarkSkin != null && IsDarkSkin();
		}
	}
}
