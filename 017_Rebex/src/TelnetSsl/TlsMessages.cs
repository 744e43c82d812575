namespace TelnetSsl
{
	/// <summary>
	/// Fixed messages for setting up a secured Telnet connection. The two timeout texts are mirror
	/// images: each names the security mode in use and suggests the other one, so a caller must
	/// pick the constant matching its current mode or the advice points the wrong way. Values are
	/// const, so assemblies that use them keep the compiled-in text until they are rebuilt.
	/// </summary>
	internal static class TlsMessages
	{
		/// <summary>
		/// Message: "Already connected to the server.".
		/// </summary>
		public const string AlreadyConnected = "Already connected to the server.";

		/// <summary>
		/// Message: "Server doesn't support Telnet/SSL.".
		/// </summary>
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

		/// <summary>
		/// Message: "Server uses unsupported TLS/SSL negotiation routine.".
		/// </summary>
		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

		/// <summary>
		/// Message: "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.".
		/// </summary>
		public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		/// <summary>
		/// Message: "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.".
		/// </summary>
		public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		/// <summary>
		/// Message: "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.".
		/// </summary>
		public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
