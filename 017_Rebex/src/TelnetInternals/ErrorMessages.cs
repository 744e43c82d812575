/*
 * Keeps the fixed English text for Telnet connection and TLS/SSL negotiation errors as
 * compile-time string constants.
 */
namespace TelnetInternals
{
    /// <summary>
    /// With no access modifier this top-level class is internal, so only this assembly can use
    /// these constants.
    /// </summary>
    static class ErrorMessages
    {
        // === Constants ===
        public const string AlreadyConnected = "Already connected to the server.";
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedTlsNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        /// <summary>
        /// When the server refuses negotiation, the text suggests switching from explicit to
        /// implicit security mode.
        /// </summary>
        public const string TlsNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// The explicit-mode and implicit-mode timeout texts differ only in which mode they name
        /// and which one they recommend trying instead.
        /// </summary>
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
