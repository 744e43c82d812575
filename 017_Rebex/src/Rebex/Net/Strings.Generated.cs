namespace Rebex.Net {
    /// <summary>
    /// Every member is a const string, so its text is copied into each referencing assembly at
    /// compile time; changing a message takes effect only after those callers are rebuilt. The two
    /// timeout texts differ only in which security mode they name and which one they suggest trying
    /// instead, so editing one means editing the other to match.
    /// </summary>
    internal static class TelnetMessages {
        /// <summary>The client tried to connect while being already in a connected state.</summary>
        public const string AlreadyConnected = "Already connected to the server.";
        /// <summary>The server doesn't support Telnet/SSL.</summary>
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
        /// <summary>The server and the client were unable to negotiate TLS/SSL routine.</summary>
        public const string UnsupportedSslNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        /// <summary>The server didn't accept TLS/SSL negotiation.</summary>
        public const string SslNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>When connecting in explicit security mode, the timeout
            /// has passed before the client received confirmation from the server.</summary>
        public const string ExplicitSslTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>When connecting in implicit security mode, the timeout
            /// has passed before the client received confirmation from the server.</summary>
        public const string ImplicitSslTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
