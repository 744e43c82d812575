/*
 * Collects the fixed English error texts for Telnet connections and their TLS/SSL setup as string
 * constants.
 */
namespace Rebex.Net
{
    internal static class TelnetMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        /// <summary>
        /// The rejection and explicit-mode timeout texts both suggest implicit security mode as the
        /// alternative.
        /// </summary>
        public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// Mirrors the explicit-mode timeout text with the two modes swapped, suggesting explicit
        /// mode instead.
        /// </summary>
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
