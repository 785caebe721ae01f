namespace Highlights
{
	/// <summary>
	/// The DPI the main window shows at, for the code that scales highlight marks.
	/// </summary>
	internal static class asz
	{
		internal static int Dpi { get; private set; } = 96;

		internal static void yqr(int dpi)
		{
			Dpi = dpi;
		}
	}
}
