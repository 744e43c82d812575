/*
 * Holds constant message texts for the Telnet client's errors, covering an existing connection and
 * TLS/SSL negotiation in explicit and implicit security modes.
 */
namespace TelnetProtocol {
	/// <summary>
	/// Strings for public API (Telnet).
	/// </summary>
	static class Strings {
		// Errors and exceptions
		public const string AlreadyConnected = "Already connected to the server.";
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
		/// <summary>
		/// Distinct from TlsNegotiationRejected: this text covers a negotiation routine the client
		/// can't handle, not a refusal by the server.
		/// </summary>
		public const string UnsupportedTlsNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		public const string TlsNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>
		/// The two timeout texts mirror each other, each advising a switch to the security mode
		/// opposite the one that timed out.
		/// </summary>
		public const string ExplicitSecurityTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string ImplicitSecurityTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
