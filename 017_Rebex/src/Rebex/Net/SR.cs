/*
 * Holds fixed English message texts for Telnet/SSL connection errors, grouped into
 * connection-state and connect-time negotiation failures.
 */
namespace Rebex.Net
{
	internal static class SR
	{
		// Connection state errors
		public const string AlreadyConnected = "Already connected to the server.";

		// Errors encountered when connecting
		public const string TlsNotSupported = "Server doesn't support Telnet/SSL.";
		public const string TlsUnsupportedHandshake = "Server uses unsupported TLS/SSL negotiation routine.";

		/// <summary>
		/// The advice names explicit mode and offers implicit mode as the alternative.
		/// </summary>
		public const string TlsNotAcceptedGeneral = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>
		/// The two timeout texts mirror each other: each names one security mode and proposes the
		/// other.
		/// </summary>
		public const string TlsNegotiationTimeoutExplicit = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string TlsNegotiationTimeoutImplicit = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}

}
