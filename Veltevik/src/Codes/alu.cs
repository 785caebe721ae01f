namespace Codes
{
	/// <summary>
	/// Reads files with the encodings it is given.
	/// </summary>
	internal static class alu
	{
		internal static string[] Encodings { get; private set; } = new string[0];

		internal static void wbn(string[] encodings)
		{
			Encodings = encodings;
		}
	}
}
