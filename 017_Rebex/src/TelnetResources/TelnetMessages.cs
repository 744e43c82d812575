/*
 * Holds fixed English message texts about Telnet connection state and Telnet/SSL (TLS) negotiation
 * failures.
 */
namespace TelnetResources
{
    /// <summary>
    /// Being internal, these constants are visible only inside this assembly, and each const value
    /// is copied into every place that uses it when that code is compiled.
    /// </summary>
    internal static class TelnetMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// The explicit-mode and implicit-mode timeout texts differ only in which mode they name,
        /// and each suggests the other mode as the one to try.
        /// </summary>
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
