namespace Veltevik.FileSystem.Remote.Syslog
{
	/// <summary>
	/// Options for the network protocols supported by <see cref="SyslogClient"/>, including "All" as a convenience when both udp and tcp are desired.
	/// </summary>
	public enum NetworkProtocol
	{
		/// <summary>
		/// Uses both UDP and TCP to send messages. TCP does not guarantee transmission. RFC 5425 defines TLS for syslog, but it is not used here due to its complexity and the clear and trusted net connections that syslog is normally sent over.
		/// </summary>
		All,
		/// <summary>
		/// Uses UDP. UDP provides simplified communications with no guarantee message delivery or ordering, but also no network overhead.
		/// </summary>
		Udp,
		/// <summary>
		/// Uses TCP. TCP provides more complex communications, with a minimal guarantee of order but not delivery, and increased network overhead.
		/// </summary>
		Tcp,
		/// <summary>
		/// Uses encrypted TCP with a certificate on a single port.
		/// </summary>
		Tls
	}
}
