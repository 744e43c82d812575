/*
 * Constant message texts for errors about connecting to a Telnet server over TLS/SSL: an existing
 * connection, unsupported or rejected negotiation, and timeouts in either security mode.
 */
namespace Rebex.Net
{
    /// <summary>
    /// Exception messages.
    /// </summary>
    internal static class ExceptionMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        /// <summary>
        /// The rejection text points the user to implicit security mode as the alternative.
        /// </summary>
        public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// This timeout text and the next mirror each other, each suggesting the opposite security
        /// mode.
        /// </summary>
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
