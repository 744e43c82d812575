/*
 * Holds fixed English messages for Telnet/SSL connection failures, from an existing connection and
 * missing server support to a refused negotiation and response timeouts.
 */
using System.Net.Sockets;
using Rebex.Net;
using System.Security.Cryptography.X509Certificates;
using Rebex.Security.Cryptography;

namespace TelnetSsl
{
    static class SslErrorMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        /// <summary>
        /// The rejection and timeout texts each suggest switching to the other security mode as a
        /// remedy.
        /// </summary>
        public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// Mirrors the explicit-mode timeout text with the modes swapped, so each points to the
        /// alternative mode.
        /// </summary>
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
