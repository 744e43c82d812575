/*
 * Holds fixed English message texts for Telnet connection and TLS/SSL negotiation errors as
 * compile-time constants, so they are copied into each place that uses them.
 */
namespace Rebex.Telnet {
    /// <summary>
    /// Resources for Telnet library.
    /// </summary>
    static class TelnetResources
    {
        public const string AlreadyConnected = "Already connected to the server.";

        public const string TlsNotSupported = "Server doesn't support Telnet/SSL.";

        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

        /// <summary>
        /// Advises trying implicit security mode when explicit negotiation is refused.
        /// </summary>
        public const string NegotiationNotAccepted = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        /// <summary>
        /// Differs from ImplicitModeTimeout only in which mode is named and which is suggested
        /// instead.
        /// </summary>
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
