/*
 * Holds fixed English error texts for a Telnet client that can secure its connection with TLS/SSL,
 * kept as compile-time string constants in one internal class.
 */
namespace Rebex.Net
{
    internal static class TelnetMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// The two timeout texts mirror each other: each names the security mode that was tried and
        /// suggests switching to the other mode.
        /// </summary>
        public const string ExplicitTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ImplicitTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
