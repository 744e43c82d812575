/*
 * Holds fixed English message texts for Telnet connection and TLS/SSL negotiation failures as
 * compile-time string constants.
 */
namespace TelnetCore
{
    internal static class TelnetErrorMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string TlsNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedTlsNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        /// <summary>
        /// Like the explicit timeout text below, this points to implicit security mode as the
        /// alternative.
        /// </summary>
        public const string TlsNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// The explicit and implicit timeout texts share their first sentence and differ only in
        /// which mode the server must support and which mode to try instead.
        /// </summary>
        public const string ExplicitTlsTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ImplicitTlsTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
