/*
 * Holds fixed message texts for failures when connecting a Telnet client and negotiating TLS/SSL
 * in explicit or implicit security mode.
 */
namespace TelnetClient
{
    /// <summary>
    /// Members are const, so each text is compiled into every caller; changing one means rebuilding
    /// those callers.
    /// </summary>
    internal static class SecurityMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// This explicit-mode timeout text suggests implicit mode as the alternative, and the
        /// implicit-mode text below suggests explicit mode.
        /// </summary>
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
