/*
 * Holds fixed English error texts for Telnet connection and TLS/SSL setup failures as constants.
 * Being const, each value is copied into calling code when it is compiled.
 */
namespace Rebex.Net
{
    internal static class TelnetMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        /// <summary>
        /// In explicit mode, TLS/SSL starts only after the server accepts a negotiation, so this
        /// text and the timeout texts suggest the other security mode.
        /// </summary>
        public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// This mirrors the explicit-mode text with the two mode names swapped.
        /// </summary>
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
