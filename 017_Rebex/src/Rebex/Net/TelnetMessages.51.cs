/*
 * Holds fixed English error texts for Telnet connection and TLS/SSL negotiation failures, kept as
 * compile-time constants.
 */
namespace Rebex.Net
{
    internal static class TelnetMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";

        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

        public const string UnsupportedSslNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

        /// <summary>
        /// This text and the explicit-mode timeout text both suggest switching to implicit security
        /// mode.
        /// </summary>
        public const string SslNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        public const string ExplicitSecurityTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        /// <summary>
        /// Mirrors the explicit-mode timeout text with the two modes swapped, so each timeout text
        /// suggests the other mode.
        /// </summary>
        public const string ImplicitSecurityTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
