/*
 * Holds fixed English error texts for Telnet connection and TLS/SSL setup failures; as const
 * strings, their values are compiled into any code that references them.
 */
namespace Rebex.Net
{
    internal static class TelnetMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";

        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

        public const string UnsupportedSslNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

        public const string SslNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        /// <summary>
        /// The explicit and implicit timeout texts mirror each other, each suggesting the other
        /// security mode to the user.
        /// </summary>
        public const string ExplicitSslTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        public const string ImplicitSslTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
