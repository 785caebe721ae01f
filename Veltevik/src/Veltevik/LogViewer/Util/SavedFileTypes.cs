using System.Collections.Generic;

namespace Veltevik.LogViewer.Util
{
	/// <summary>
	/// The file types the program saves, by extension.
	/// </summary>
	internal static class SavedFileTypes
	{
		private static readonly Dictionary<string, string> types = new Dictionary<string, string>();

		internal static IReadOnlyDictionary<string, string> Types => types;

		internal static void Register(string description, string extension)
		{
			types[extension] = description;
		}
	}
}
