using System;

namespace Veltevik.LogViewer.Util
{
	/// <summary>
	/// Where the program reports the exceptions the user should see.
	/// </summary>
	internal static class ReportingService
	{
		/// <summary>
		/// Raised with the exception and whether it is fatal; the handler returns whether it
		/// handled it.
		/// </summary>
		public static event Func<Exception, bool, bool> ReportException;

		/// <summary>
		/// Raises ReportException; whether a handler handled the exception.
		/// </summary>
		internal static bool Report(Exception exception, bool fatal)
		{
			return ReportException?.Invoke(exception, fatal) ?? false;
		}
	}
}
