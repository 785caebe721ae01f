namespace Veltevik.FileSystem.Remote
{
	/// <summary>
	/// What is known of a remote server's host key: the fingerprint the user trusted.
	/// </summary>
	public sealed class ServerKeyInfo
	{
		public string ServerFingerprint { get; set; }
	}
}
