namespace TelnetSsl
{
	/// <summary>
	/// Holds fixed English message texts as compile-time constants, so each use site embeds the
	/// string value itself.
	/// </summary>
	internal static class TelnetSslMessages
	{
		public const string AlreadyConnected = "Already connected to the server.";

		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

		/// <summary>
		/// The rejection text and the explicit-mode timeout text both suggest implicit security
		/// mode as the alternative.
		/// </summary>
		public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		/// <summary>
		/// Mirrors the explicit-mode timeout text but suggests explicit mode instead.
		/// </summary>
		public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
