/*
 * Holds fixed English texts, as compile-time constants, about an existing connection, missing
 * Telnet/SSL support, failed TLS/SSL negotiation and timeouts.
 */
using System;
namespace TelnetSupport
{
    static class TelnetMessages
    {
        public const String AlreadyConnected = "Already connected to the server.";
        public const String SslNotSupported = "Server doesn't support Telnet/SSL.";
        public const String UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        public const String NegotiationNotAccepted = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// The two timeout texts differ only in which security mode they ask to check and which
        /// they suggest instead, so keep them mirrored when editing either.
        /// </summary>
        public const String ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const String ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
