namespace Rebex.Net {
    /// <summary>
    /// Message texts for Telnet connection and TLS/SSL failures. The two timeout texts mirror each
    /// other: each names the security mode that was tried and suggests the other one, so when a
    /// wording changes, the paired text should change with it. Values are const, so assemblies that
    /// reference them get the text copied in at build time and keep the old wording until they are
    /// rebuilt.
    /// </summary>
    internal static class TelnetMessages {
        /// <summary>Already connected to the server.</summary>
        public const string AlreadyConnected = "Already connected to the server.";
        /// <summary>Server doesn't support Telnet/SSL.</summary>
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
        /// <summary>Server uses unsupported TLS/SSL negotiation routine.</summary>
        public const string UnsupportedSslNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        /// <summary>Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.</summary>
        public const string SslNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.</summary>
        public const string ExplicitSslTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.</summary>
        public const string ImplicitSslTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
