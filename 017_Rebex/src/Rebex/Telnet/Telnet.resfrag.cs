/*
 * Holds fixed English error texts for Telnet connections and Telnet/SSL negotiation as
 * compile-time string constants, which are inlined wherever they are referenced.
 */
namespace Rebex.Telnet {
	internal static class TelnetMessages {

		public const string AlreadyConnected = "Already connected to the server.";
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
		public const string UnsupportedTlsNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		public const string TlsNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>
		/// Each timeout text names the security mode that was tried and suggests the other mode, so
		/// the explicit and implicit variants mirror each other.
		/// </summary>
		public const string ExplicitSecurityTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string ImplicitSecurityTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
