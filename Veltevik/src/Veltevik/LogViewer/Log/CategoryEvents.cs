using System;

namespace Veltevik.LogViewer.Log
{
	/// <summary>
	/// Announces new categories for log files.
	/// </summary>
	internal static class CategoryEvents
	{
		public static event Action<string> CategoryAddition;

		internal static void OnCategoryAddition(string category)
		{
			CategoryAddition?.Invoke(category);
		}
	}
}
