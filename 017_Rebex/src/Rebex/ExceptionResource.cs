/*
 * Holds the fixed English message texts for errors raised while connecting and negotiating Telnet
 * over TLS/SSL; being constants, their values are compiled into each place that uses them.
 */
namespace Rebex
{
    internal static class ExceptionResource
    {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string NoSslSupport = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedSslNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        public const string SslNegotiationNotAccepted = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// The two timeout texts match except for the mode: each asks the user to confirm the mode
        /// in use and suggests trying the other.
        /// </summary>
        public const string ExplicitSslTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ImplicitSslTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
