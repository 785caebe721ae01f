namespace KeyConflict.Forms
{
	/// <summary>
	/// Wording for the host key conflict dialog.
	/// </summary>
	internal static class FingerprintHelper
	{
		/// <summary>
		/// What the fingerprint came from: the server name given, else "the server".
		/// </summary>
		internal static string DescribeSource(Veltevik.FileSystem.Remote.ServerKeyInfo keyInfo, string serverName)
		{
			return string.IsNullOrEmpty(serverName) ? "the server" : serverName;
		}
	}
}
