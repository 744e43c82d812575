/*
 * Holds fixed English error texts for a Telnet connection secured with TLS/SSL: a repeated
 * connect, a server lacking or refusing TLS/SSL negotiation, and a response timeout in either
 * security mode.
 */
namespace Rebex.Net
{

	internal static class TelnetSslMessages
	{

		public const string AlreadyConnected = "Already connected to the server.";
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		/// <summary>
		/// This text and the two timeout texts each point the user to the opposite security mode
		/// from the one that failed.
		/// </summary>
		public const string NegotiationNotAccepted = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";

	}

}
