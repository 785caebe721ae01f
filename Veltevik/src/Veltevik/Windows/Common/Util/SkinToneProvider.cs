using System;
using Veltevik.Windows.Common.Util;

namespace Veltevik.Windows.Common.Util
{
	/// <summary>
	/// Lets controls ask for the skin tone the program shows.
	/// </summary>
	internal static class SkinToneProvider
	{
		public static Func<ApplicationSkinTone> GetSkinTone;
	}
}
