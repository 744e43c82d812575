namespace Rebex.Net
{
	/// <summary>
	/// Contains error message constants.
	/// </summary>
	internal static class TelnetSslMessages
	{
		/// <summary>
		/// Already connected to server message.
		/// </summary>
		public const string AlreadyConnected = "Already connected to the server.";

		/// <summary>
		/// Server doesn't support Telnet/SSL error message.
		/// </summary>
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

		/// <summary>
		/// Server uses unsupported TLS/SSL negotiation routine error message.
		/// </summary>
		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

		/// <summary>
		/// Server didn't accept TLS/SSL negotiation error message.
		/// </summary>
		public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, " +
			"or try using implicit security mode instead.";

		/// <summary>
		/// Timeout exceeded while waiting for server response message for explicit SSL.
		/// </summary>
		public const string ExplicitTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit " +
			"security mode, or try using implicit security mode instead.";

		/// <summary>
		/// Timeout exceeded while waiting for server response message for implicit SSL.
		/// </summary>
		public const string ImplicitTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit " +
			"security mode, or try using explicit security mode instead.";
	}
}
