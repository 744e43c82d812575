/*
 * Holds fixed English message texts for Telnet connection errors and TLS/SSL negotiation failures,
 * as string constants.
 */
namespace Rebex.Net {

	internal static class TelnetMessages {
		public const string AlreadyConnected = "Already connected to the server.";
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
		public const string UnsupportedSslNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		public const string SslNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// The two timeout texts differ only in which security mode they name: each says to confirm
        /// the server supports the mode in use, or to try the other mode.
        /// </summary>
        public const string ExplicitResponseTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ImplicitResponseTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}

}
