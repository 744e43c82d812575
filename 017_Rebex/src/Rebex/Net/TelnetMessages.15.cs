/*
 * Holds fixed English message texts for Telnet connection and TLS/SSL negotiation failures, as
 * constants that the compiler copies into each place they are used.
 */
namespace Rebex.Net
{
    /// <summary>
    /// Being internal and static, it cannot be instantiated and is visible only within its own
    /// assembly.
    /// </summary>
    internal static class TelnetMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        /// <summary>
        /// Each explicit-mode text suggests implicit mode as the alternative, and the implicit-mode
        /// timeout text suggests explicit mode instead.
        /// </summary>
        public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
