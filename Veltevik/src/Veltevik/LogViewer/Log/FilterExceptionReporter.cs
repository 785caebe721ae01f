using System;

namespace Veltevik.LogViewer.Log
{
	/// <summary>
	/// Where filters report the exceptions they meet.
	/// </summary>
	internal static class FilterExceptionReporter
	{
		/// <summary>
		/// Raised with the exception and whether it is fatal; the handler returns whether it
		/// handled it.
		/// </summary>
		public static event Func<Exception, bool, bool> ReportException;
	}
}
