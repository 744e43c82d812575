/*
 * Holds fixed English message texts for Telnet sessions: connecting twice, servers lacking or
 * refusing TLS/SSL, and timeouts while waiting for a reply during secure negotiation.
 */
namespace Rebex.Telnet {
    internal static class TelnetMessages {
        // session state
        public const string AlreadyConnected               = "Already connected to the server.";

        // SSL support
        public const string SslNotSupported               = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedSslNegotiation               = "Server uses unsupported TLS/SSL negotiation routine.";
        /// <summary>
        /// The explicit-mode texts suggest implicit mode as the fallback.
        /// </summary>
        public const string ExplicitSslNotAccepted               = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        // session timeout
        public const string ExplicitSslTimeout               = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// Mirrors ExplicitSslTimeout with the two security modes swapped, so each timeout text
        /// points to the other mode.
        /// </summary>
        public const string ImplicitSslTimeout               = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
