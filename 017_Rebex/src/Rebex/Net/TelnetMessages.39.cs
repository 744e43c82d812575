/*
 * Holds fixed English message texts for a Telnet connection and its TLS/SSL negotiation failures,
 * as string constants.
 */
namespace Rebex.Net {
    internal static class TelnetMessages {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        /// <summary>
        /// Names explicit mode as the one expected and suggests implicit mode as the alternative.
        /// </summary>
        public const string ExplicitNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ExplicitNegotiationTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// Mirrors the explicit timeout text with the two security modes swapped, so keep the pair
        /// in step when editing.
        /// </summary>
        public const string ImplicitNegotiationTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
