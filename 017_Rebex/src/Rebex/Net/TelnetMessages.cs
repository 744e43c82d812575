/*
 * Holds fixed error texts for Telnet connections that cover a repeated connect, missing or refused
 * TLS/SSL support, and timeouts in each security mode.
 */
namespace Rebex.Net {
    internal static class TelnetMessages {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        /// <summary>
        /// Both this text and the explicit-mode timeout point users to implicit mode.
        /// </summary>
        public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// The implicit-mode timeout mirrors the explicit one, with the two modes swapped in its
        /// advice.
        /// </summary>
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
