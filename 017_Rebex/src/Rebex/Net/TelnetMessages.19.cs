/*
 * Fixed English message texts for Telnet connection and Telnet/SSL negotiation failures, kept as
 * compile-time constants in one internal static class.
 */
namespace Rebex.Net
{
    internal static class TelnetMessages
    {
#pragma warning disable 1591 // xml-comments
        public const string AlreadyConnected = "Already connected to the server.";
        public const string TlsNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedTlsNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        public const string TlsNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// The explicit and implicit timeout texts differ only in which security mode they name:
        /// each asks that the server support the mode in use and suggests trying the other mode.
        /// </summary>
        public const string ExplicitTlsTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ImplicitTlsTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
#pragma warning restore 1591 // xml-comments
    }
}
