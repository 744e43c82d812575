/*
 * Holds fixed English error texts for Telnet connections and for TLS/SSL negotiation in explicit
 * and implicit security modes; as const strings, their values are copied into each using site at
 * build time.
 */
namespace TelnetInternal
{
	#pragma warning disable 1591
	internal static class ErrorMessages
	{
		public const string AlreadyConnected = "Already connected to the server.";
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>
		/// The two timeout texts differ only in which mode they name, and each suggests trying the
		/// other mode.
		/// </summary>
		public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
