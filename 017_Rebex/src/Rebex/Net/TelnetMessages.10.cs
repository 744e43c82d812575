namespace Rebex.Net
{
	/// <summary>
	/// Fixed user-facing texts for Telnet connection failures. The two timeout messages differ only
	/// in which security mode they name and which they suggest trying instead, so a caller must
	/// pick the one matching the mode it actually used. As const fields, the strings are copied
	/// into any assembly that references them at compile time.
	/// </summary>
	internal static class TelnetMessages
	{
		/// <summary>
		///		 Already connected to server.
		/// </summary>
		public const string AlreadyConnected = "Already connected to the server.";

		/// <summary>
		///		 Server doesn't support Telnet/SSL.
		/// </summary>
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

		/// <summary>
		///		 Unsupported SSL/TLS negotiation routine.
		/// </summary>
		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

		/// <summary>
		///		 Server uses Telnet/SSL but in a different mode. Connect with Explicit mode instead of
		///		 Implicit, or vice versa.
		/// </summary>
		public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		/// <summary>
		///		 Timeout when waiting for server response.
		/// </summary>
		public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		/// <summary>
		///		 Timeout when waiting for server response.
		/// </summary>
		public const string ImplicitModeTimeout =
			"Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";

	}

}
