namespace Rebex.Net {
    /// <summary>
    /// Commonly used strings.
    /// </summary>
    static class TelnetMessages {
        /// <summary>
        /// Error message. Already connected to the server.
        /// </summary>
        public const string AlreadyConnected = "Already connected to the server.";

        /// <summary>
        /// Error message. Telnet/SSL is not suported by the server.
        /// </summary>
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

        /// <summary>
        /// Error message. Unsupported TLS/SSL negotiation is used by the server.
        /// </summary>
        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

        /// <summary>
        /// Error message. TLS/SSL negotiation is not accepted by the server.
        /// </summary>
        public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL "
            + "in explicit security mode, or try using implicit security mode instead.";

        /// <summary>
        /// Error message. Timeout exceeded while waiting for the response from server.
        /// </summary>
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL "
            + "in explicit security mode, or try using implicit security mode instead.";

        /// <summary>
        /// Error message. Timeout exceeded while waiting for the response from server.
        /// </summary>
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL "
            + "in implicit security mode, or try using explicit security mode instead.";
    }
}
