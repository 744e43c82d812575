/*
 * Holds fixed English error texts for Telnet connection and TLS/SSL negotiation failures; being
 * const, each value is copied into calling code at compile time.
 */
namespace Rebex.Net
{
	internal static class TelnetMessages
	{
		public const string AlreadyConnected = "Already connected to the server.";

		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

		/// <summary>
		/// Advises switching to implicit mode, so it suits explicit-mode failures only.
		/// </summary>
		public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		/// <summary>
		/// Same as the explicit-mode timeout text but with the modes swapped.
		/// </summary>
		public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
