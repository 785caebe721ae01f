using System.Collections.Generic;

namespace ca
{
	/// <summary>
	/// The file types the program saves, by extension.
	/// </summary>
	internal static class asf
	{
		private static readonly Dictionary<string, string> types = new Dictionary<string, string>();

		internal static IReadOnlyDictionary<string, string> Types => types;

		internal static void yko(string description, string extension)
		{
			types[extension] = description;
		}
	}
}
