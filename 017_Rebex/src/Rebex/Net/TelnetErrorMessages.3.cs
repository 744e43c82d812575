namespace Rebex.Net
{
	/// <summary>
	/// Contains specific Telnet error messages.
	/// </summary>
	static class TelnetErrorMessages
	{
		/// <summary>
		/// Error message for connecting while already connected.
		/// </summary>
		public const string AlreadyConnected = "Already connected to the server.";

		/// <summary>
		/// Error message for server not supporting Telnet/SSL.
		/// </summary>
		public const string TlsNotSupported = "Server doesn't support Telnet/SSL.";

		/// <summary>
		/// Error message for server using an unsupported TLS/SSL negotiation routine.
		/// </summary>
		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

		/// <summary>
		/// Error message for server rejecting client's request to negotiate connection to secure Telnet.
		/// </summary>
		public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		/// <summary>
		/// Error message for unresponsive server.
		/// </summary>
		public const string ExplicitTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		/// <summary>
		/// Error message for unresponsive implicitSecurity server.
		/// </summary>
		public const string ImplicitTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
