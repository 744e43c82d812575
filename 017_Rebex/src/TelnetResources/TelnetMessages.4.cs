namespace TelnetResources
{
	/// <summary>
	/// These are const fields, so their text is copied into each calling assembly at compile time;
	/// changing a message only takes effect after callers are rebuilt. The two timeout texts differ
	/// in advice: ExplicitModeTimeout suggests trying implicit mode and ImplicitModeTimeout
	/// suggests explicit mode, so each must be chosen by the security mode actually in use.
	/// </summary>
	static class TelnetMessages
	{
		/// <summary>
		/// "Already connected to the server."
		/// </summary>
		public const string AlreadyConnected = "Already connected to the server.";

		/// <summary>
		/// "Server doesn't support Telnet/SSL."
		/// </summary>
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

		/// <summary>
		/// "Server uses unsupported TLS/SSL negotiation routine."
		/// </summary>
		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

		/// <summary>
		/// "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead."
		/// </summary>
		public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		/// <summary>
		/// "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead."
		/// </summary>
		public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		/// <summary>
		/// "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead."
		/// </summary>
		public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
