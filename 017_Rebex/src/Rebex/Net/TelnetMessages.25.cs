namespace Rebex.Net
{
    /// <summary>
    /// Contains constant values used by the Telnet client.
    /// </summary>
    internal static class TelnetMessages
    {
        /// <summary>
        /// Exception text displayed when Connect is called twice.
        /// </summary>
        public const string AlreadyConnected = "Already connected to the server.";

        /// <summary>
        /// Exception text displayed when server did not respond with STATUS SEND TELNET_START_TLS.
        /// </summary>
        public const string TlsNotSupported = "Server doesn't support Telnet/SSL.";

        /// <summary>
        /// Exception text displayed when server did not respond with STATUS RECV TELNET_START_TLS.
        /// </summary>
        public const string UnsupportedTlsNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

        /// <summary>
        /// Exception text displayed when server did not accept TLS/SSL negotiation during explicit SSL connection.
        /// </summary>
        public const string ExplicitTlsNotAccepted = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        /// <summary>
        /// Exception text displayed when server did not respond during explicit SSL connection.
        /// </summary>
        public const string ExplicitTlsTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        /// <summary>
        /// Exception text displayed when server did not respond within implicit SSL connection.
        /// </summary>
        public const string ImplicitTlsTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
