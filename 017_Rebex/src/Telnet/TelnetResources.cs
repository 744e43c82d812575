namespace Telnet
{
    /// <summary>
    /// Internal resources for library.
    /// </summary>
    internal static class TelnetResources
    {
        /// <summary>
        /// The error message used when an operation fails due to an existing connection.
        /// </summary>
        public const string AlreadyConnected = "Already connected to the server.";

        /// <summary>
        /// The error message used when a TLS/SSL operation fails on the Telnet level.
        /// </summary>
        public const string TelnetSslNotSupported = "Server doesn't support Telnet/SSL.";

        /// <summary>
        /// The error message used when TLS/SSL negotiation fails.
        /// </summary>
        public const string UnsupportedTlsNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

        /// <summary>
        /// The error message used when the server doesn't accept TLS/SSL negotiation.
        /// </summary>
        public const string TlsNegotiationNotAccepted = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        /// <summary>
        /// The error message used when a TLS/SSL negotiation fails due to server being unresponsive.
        /// </summary>
        public const string ExplicitTlsTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        /// <summary>
        /// The error message used when a TLS/SSL negotiation fails due to server being unresponsive.
        /// </summary>
        public const string ImplicitTlsTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
