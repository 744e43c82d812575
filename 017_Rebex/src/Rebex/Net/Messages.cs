namespace Rebex.Net
{
    /// <summary>
    /// Holds fixed message texts about connecting and Telnet/SSL security negotiation; being const,
    /// each value is copied into any code in the assembly that uses it.
    /// </summary>
    internal static class Messages
    {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string TelnetSslNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedTlsNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        /// <summary>
        /// Like the two timeout texts below, this one suggests trying the other security mode.
        /// </summary>
        public const string TlsNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// The two timeout texts differ only in which security mode they ask to check and which
        /// they suggest instead.
        /// </summary>
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
