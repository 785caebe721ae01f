using System;

namespace Veltevik.LogViewer.Util
{
	/// <summary>
	/// Where the program reports the exceptions it logs.
	/// </summary>
	internal static class ExceptionReporter
	{
		/// <summary>
		/// Raised with the exception and what the program was doing.
		/// </summary>
		public static event Action<Exception, string> ReportException;
	}
}
