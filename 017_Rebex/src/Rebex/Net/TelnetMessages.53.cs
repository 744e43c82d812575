/*
 * Holds fixed English message texts, as compile-time constants, for errors when connecting to a
 * Telnet server over TLS/SSL.
 */
namespace Rebex.Net
{
    /// <summary>
    /// Being internal, these texts are visible only inside this assembly, and each const value is
    /// embedded into the code that reads it when that code is compiled.
    /// </summary>
    internal static class TelnetMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. " +
            "Make sure your server supports Telnet/SSL in explicit security mode, or " +
            "try using implicit security mode instead.";
        /// <summary>
        /// The two timeout texts share their first sentence and differ only in which security mode
        /// is blamed, each suggesting the opposite mode as the alternative.
        /// </summary>
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. " +
            "Make sure your server supports Telnet/SSL in explicit security mode, or " +
            "try using implicit security mode instead.";
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. " +
            "Make sure your server supports Telnet/SSL in implicit security mode, or " +
            "try using explicit security mode instead.";
    }
}
