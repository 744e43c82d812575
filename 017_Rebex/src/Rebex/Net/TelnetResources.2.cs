/*
 * Holds fixed English message texts for Telnet connection errors and TLS/SSL negotiation failures
 * as compile-time constants.
 */
namespace Rebex.Net
{
    /// <summary>
    /// Contains resource strings.
    /// </summary>
    internal static class TelnetResources
    {
        /// <summary>
        /// Being const, each value is built into the calling code when that code is compiled.
        /// </summary>
        public const string AlreadyConnected = "Already connected to the server.";
        public const string ServerDoesNotSupportSsl = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedTlsNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        /// <summary>
        /// The rejection text for explicit mode names implicit mode as the alternative to try.
        /// </summary>
        public const string TlsNegotiationNotAccepted = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// The two timeout texts differ only in which security mode they name, and each suggests
        /// the other mode.
        /// </summary>
        public const string ExplicitSecurityTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ImplicitSecurityTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
