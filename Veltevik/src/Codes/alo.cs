namespace Codes
{
	/// <summary>
	/// The encodings offered for reloading a file.
	/// </summary>
	internal static class alo
	{
		public static string[] vwu;
	}
}
