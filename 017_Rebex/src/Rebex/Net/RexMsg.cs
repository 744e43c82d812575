/*
 * Fixed English error texts for Telnet over TLS/SSL: an existing connection, missing server
 * support, unsupported or rejected negotiation, and response timeouts.
 */
namespace Rebex.Net
{
	internal static class RexMsg
	{
		public const string AlreadyConnected = "Already connected to the server.";

		public const string TelnetSslNotSupported = "Server doesn't support Telnet/SSL.";

		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

		public const string NegotiationNotAccepted = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		/// <summary>
		/// The two timeout texts differ only in which security mode they name, and each suggests
		/// trying the other mode.
		/// </summary>
		public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
