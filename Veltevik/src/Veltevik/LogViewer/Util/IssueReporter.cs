using System;

namespace Veltevik.LogViewer.Util
{
	/// <summary>
	/// Reports issues that the main window helps to resolve.
	/// </summary>
	internal static class IssueReporter
	{
		private static Action first;
		private static Action second;

		public static event Action IssueResolution;

		/// <summary>
		/// Sets the main window's two callbacks.
		/// </summary>
		internal static void SetCallbacks(Action first, Action second)
		{
			IssueReporter.first = first;
			IssueReporter.second = second;
		}
	}
}
