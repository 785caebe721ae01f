namespace Veltevik.LogViewer.Util
{
	/// <summary>
	/// Reads files with the encodings it is given.
	/// </summary>
	internal static class EncodingReader
	{
		internal static string[] Encodings { get; private set; } = new string[0];

		internal static void SetEncodings(string[] encodings)
		{
			Encodings = encodings;
		}
	}
}
