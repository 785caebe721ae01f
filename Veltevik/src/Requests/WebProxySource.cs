using System;
using System.Net;

namespace Requests
{
	/// <summary>
	/// Gives web requests the proxy the program is set to use.
	/// </summary>
	internal static class WebProxySource
	{
		public static Func<IWebProxy> GetProxy;
	}
}
