/*
 * Holds fixed English message texts, as compile-time string constants, for Telnet connection and
 * TLS/SSL negotiation failures.
 */
namespace Rebex.Telnet
{
	internal static class TelnetMessages
	{
		public const string AlreadyConnected = "Already connected to the server.";

		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

		/// <summary>
		/// Like the explicit-mode timeout text below, this names implicit security mode as the
		/// alternative to try.
		/// </summary>
		public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		/// <summary>
		/// The two timeout texts differ only in the mode they name: each suggests switching to the
		/// other mode.
		/// </summary>
		public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
