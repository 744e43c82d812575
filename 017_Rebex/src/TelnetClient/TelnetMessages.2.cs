/*
 * Holds fixed user-facing error texts for a Telnet client that can secure its connection with
 * TLS/SSL in explicit or implicit mode.
 */
namespace TelnetClient
{
	internal static class TelnetMessages
	{
		public const string AlreadyConnected = "Already connected to the server.";
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		/// <summary>
		/// Suggests implicit mode as the fallback when the explicit negotiation is refused.
		/// </summary>
		public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>
		/// Matches the explicit-mode timeout text with the two modes swapped, so each one suggests
		/// trying the other.
		/// </summary>
		public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
