/*
 * Holds fixed English error texts for connecting to a Telnet server, covering a repeated connect
 * and failures of TLS/SSL support, negotiation or waiting for a reply.
 */
namespace TelnetCore
{
    internal static class Messages
    {
        #region Generic Errors
        /////////////////////////////////////////////////////////
        /// Session/command-independent errors
        /////////////////////////////////////////////////////////
        public const string AlreadyConnected = "Already connected to the server.";
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedSslNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        /// <summary>
        /// The rejection and explicit-timeout texts both point the user toward implicit security
        /// mode as the alternative.
        /// </summary>
        public const string SslNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ExplicitSslTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// Mirrors the explicit-mode timeout text with the two modes swapped, so each timeout
        /// suggests trying the other mode.
        /// </summary>
        public const string ImplicitSslTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
        #endregion
    }
}
