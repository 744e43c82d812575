/*
 * Holds fixed English message texts for Telnet connections secured with TLS/SSL, covering an
 * already open connection, absent or rejected server support, and response timeouts.
 */
namespace Rebex.Net.Internal
{
	internal static class TelnetMessages
	{
		public const string AlreadyConnected = "Already connected to the server.";

		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

		public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your " +
			"server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		/// <summary>
		/// The two timeout texts differ only in which security mode they name and which mode they
		/// suggest trying instead.
		/// </summary>
		public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. " +
			"Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. " +
			"Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
