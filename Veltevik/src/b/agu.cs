using System;

namespace b
{
	/// <summary>
	/// Reports issues that the main window helps to resolve.
	/// </summary>
	internal static class agu
	{
		private static Action first;
		private static Action second;

		public static event Action IssueResolution;

		/// <summary>
		/// Sets the main window's two callbacks.
		/// </summary>
		internal static void tyh(Action first, Action second)
		{
			agu.first = first;
			agu.second = second;
		}
	}
}
