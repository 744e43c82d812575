/*
 * Holds fixed English error texts for Telnet connection and TLS/SSL negotiation failures as
 * compile-time constants.
 */
namespace TelnetInternals
{
    internal static class TelnetMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";

        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

        public const string UnsupportedTlsNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

        /// <summary>
        /// Like the explicit-mode timeout text, this suggests switching to implicit security mode.
        /// </summary>
        public const string TlsNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        /// <summary>
        /// This and the next text are identical except that each names one security mode and
        /// suggests the other.
        /// </summary>
        public const string ExplicitSecurityTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        public const string ImplicitSecurityTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
