/*
 * Holds fixed English texts describing connection and TLS/SSL negotiation failures against a
 * Telnet server.
 */
namespace Rebex.Telnet
{
    /// <summary>
    /// As internal const fields, these texts are visible only inside this assembly and are compiled
    /// into each place that uses them.
    /// </summary>
    internal static class TelnetMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";

        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

        public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        /// <summary>
        /// This and the next text differ only in mode: each names the mode tried and suggests the
        /// other.
        /// </summary>
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
