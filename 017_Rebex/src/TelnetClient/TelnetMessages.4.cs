namespace TelnetClient
{
    using System;

    /// <summary>
    /// String resource manager for C# (Telnet).
    /// </summary>
    /// <exclude />
    internal static class TelnetMessages
    {
        /// <summary>
        /// String resource for messages.
        /// </summary>
        public const string AlreadyConnected = "Already connected to the server.";

        /// <summary>
        /// String resource for messages.
        /// </summary>
        public const string TlsNotSupported = "Server doesn't support Telnet/SSL.";

        /// <summary>
        /// String resource for messages.
        /// </summary>
        public const string UnsupportedTlsNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

        /// <summary>
        /// String resource for messages.
        /// </summary>
        public const string TlsNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        /// <summary>
        /// String resource for messages.
        /// </summary>
        public const string ExplicitTlsTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        /// <summary>
        /// String resource for messages.
        /// </summary>
        public const string ImplicitTlsTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
