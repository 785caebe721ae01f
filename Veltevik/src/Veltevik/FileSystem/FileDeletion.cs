using System;
using System.Collections.Generic;

namespace Veltevik.FileSystem
{
	/// <summary>
	/// Announces files that the program deleted.
	/// </summary>
	internal static class FileDeletion
	{
		/// <summary>
		/// Raised with the full paths of the deleted files.
		/// </summary>
		public static event Action<IReadOnlyList<string>> OnItemsDeleted;
	}
}
