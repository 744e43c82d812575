/*
 * Keeps fixed English texts for errors met while connecting to a Telnet server over TLS/SSL, as
 * compile-time constants with no behaviour of their own.
 */
using Rebex;
using Rebex.Telnet;

#nullable enable

namespace TelnetMessages
{
    static class Messages
    {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string TelnetSslNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedTlsNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        public const string TlsNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// The two timeout texts mirror each other: each names the mode that was tried and suggests
        /// switching to the other one.
        /// </summary>
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
