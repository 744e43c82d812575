/*
 * Holds fixed English error texts for Telnet connections and TLS/SSL negotiation as compile-time
 * string constants.
 */
namespace Rebex.Net
{
    internal static class TelnetMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";

        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

        /// <summary>
        /// The escaped apostrophe produces a plain one, and the text suggests implicit mode as the
        /// alternative.
        /// </summary>
        public const string NegotiationRejected = "Server didn\'t accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        /// <summary>
        /// The two timeout texts mirror each other: each names the security mode in use and
        /// suggests trying the other.
        /// </summary>
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
