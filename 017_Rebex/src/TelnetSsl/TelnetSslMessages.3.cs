namespace TelnetSsl {
    /// <summary>
    /// Holds fixed message texts as string constants. Because they are const, each value is copied
    /// into any code that uses it when that code is built, so changing a text also means rebuilding
    /// that code.
    /// </summary>
    internal static class TelnetSslMessages {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        public const string ExplicitNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// The two timeout texts are the same except for the mode: each names the security mode in
        /// use and suggests trying the other one.
        /// </summary>
        public const string ExplicitTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ImplicitTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
