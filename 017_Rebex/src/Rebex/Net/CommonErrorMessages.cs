/*
 * Holds fixed, assembly-internal English error texts about connection state, Telnet/SSL support
 * and TLS/SSL negotiation; as constants, they are copied into each caller when compiled.
 */
namespace Rebex.Net
{
    internal static class CommonErrorMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        /// <summary>
        /// Suggests checking explicit-mode support or switching to implicit mode.
        /// </summary>
        public const string NegotiationNotAccepted = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// The two timeout texts are identical except that each names one security mode and
        /// suggests the other as the alternative.
        /// </summary>
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
