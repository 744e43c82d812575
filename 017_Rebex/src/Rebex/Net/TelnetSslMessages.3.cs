/*
 * Holds fixed English error texts for Telnet connections secured with TLS/SSL; being const, each
 * value is copied into calling code at compile time.
 */
namespace Rebex.Net {
    /// <summary>
    /// Various messages for unexpected error conditions.
    /// </summary>
    static class TelnetSslMessages {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        /// <summary>
        /// Tells the user to check explicit-mode support or switch to implicit security mode when
        /// the server refuses the negotiation.
        /// </summary>
        public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// This and the next text differ only in which mode they name and which they suggest, so
        /// pick the one matching the mode in use.
        /// </summary>
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
