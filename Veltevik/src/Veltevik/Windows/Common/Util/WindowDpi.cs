namespace Veltevik.Windows.Common.Util
{
	/// <summary>
	/// The DPI the main window shows at, for the code that scales highlight marks.
	/// </summary>
	internal static class WindowDpi
	{
		internal static int Dpi { get; private set; } = 96;

		internal static void SetDpi(int dpi)
		{
			Dpi = dpi;
		}
	}
}
