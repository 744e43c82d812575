/*
 * Holds constant error texts for Telnet client failures: an existing connection, missing or
 * rejected TLS/SSL support, and response timeouts in explicit or implicit security mode.
 */
namespace Rebex.Net
{
    static class TelnetErrorMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string TlsNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedTlsNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        public const string TlsNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// The two timeout texts differ only in which security mode they ask to check and which
        /// they suggest trying instead.
        /// </summary>
        public const string ExplicitTlsTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ImplicitTlsTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
