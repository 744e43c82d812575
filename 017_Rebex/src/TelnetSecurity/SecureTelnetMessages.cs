/*
 * Holds fixed English message texts for a Telnet client that secures its connection with TLS/SSL,
 * covering a repeated connect, missing server support, unusual negotiation, rejection and
 * timeouts.
 */
namespace TelnetSecurity
{
    internal static class SecureTelnetMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        /// <summary>
        /// The rejection and timeout texts each point the user to the other security mode, explicit
        /// or implicit.
        /// </summary>
        public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// Same as the explicit-mode timeout text, with the two modes swapped.
        /// </summary>
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
