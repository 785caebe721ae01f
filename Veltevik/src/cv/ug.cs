using System;

namespace cv
{
	/// <summary>
	/// Announces new categories for log files.
	/// </summary>
	internal static class ug
	{
		public static event Action<string> CategoryAddition;

		internal static void OnCategoryAddition(string category)
		{
			CategoryAddition?.Invoke(category);
		}
	}
}
