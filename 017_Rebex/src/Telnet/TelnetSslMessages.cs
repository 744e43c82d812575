/*
 * Holds fixed English error texts for Telnet over TLS/SSL, covering an existing connection,
 * missing server support, failed negotiation and response timeouts in explicit or implicit
 * security mode.
 */
namespace Telnet
{
    internal static class TelnetSslMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";

        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL " +
            "negotiation routine.";

        /// <summary>
        /// When the server turns down negotiation, the text suggests implicit mode as the
        /// alternative.
        /// </summary>
        public const string NegotiationRejected = "Server didn't accept TLS/SSL " +
            "negotiation. Make sure your server supports Telnet/SSL in " +
            "explicit security mode, or try using implicit security mode " +
            "instead.";

        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for " +
            "server response. Make sure your server supports Telnet/SSL " +
            "in explicit security mode, or try using implicit " +
            "security mode instead.";

        /// <summary>
        /// Mirrors the explicit-mode timeout text with the modes swapped, so each suggests the
        /// other mode.
        /// </summary>
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for " +
            "server response. Make sure your server supports Telnet/SSL in" +
            " implicit security mode, or try using explicit " +
            "security mode instead.";
    }
}
