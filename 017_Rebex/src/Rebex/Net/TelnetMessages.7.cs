/*
 * Holds constant English messages for Telnet over TLS/SSL, covering repeat connection attempts,
 * servers that lack or reject TLS/SSL negotiation, and response timeouts in explicit or implicit
 * security mode.
 */
namespace Rebex.Net
{
    /// <summary>
    /// Contains strings that are systematically used in our software.
    /// </summary>
    static class TelnetMessages
    {
        #region Messages

        public const string AlreadyConnected =
            "Already connected to the server.";
        public const string SslNotSupported =
            "Server doesn't support Telnet/SSL.";
        public const string UnsupportedNegotiation =
            "Server uses unsupported TLS/SSL negotiation routine.";
        /// <summary>
        /// The pieces are joined at compile time, so the result is still a const string.
        /// </summary>
        public const string NegotiationNotAccepted =
           "Server didn't accept TLS/SSL negotiation. " +
           "Make sure your server supports Telnet/SSL in explicit security mode, " +
           "or try using implicit security mode instead.";

        #endregion

        #region Timeout exceptions

        /// <summary>
        /// Mirrors ImplicitModeTimeout below, and each suggests the other security mode, so a
        /// wording change to one should be copied to the other.
        /// </summary>
        public const string ExplicitModeTimeout =
            "Timeout exceeded while waiting for server response. " +
            "Make sure your server supports Telnet/SSL in explicit security mode, " +
            "or try using implicit security mode instead.";

        public const string ImplicitModeTimeout =
            "Timeout exceeded while waiting for server response. " +
            "Make sure your server supports Telnet/SSL in implicit security mode, " +
            "or try using explicit security mode instead.";

        #endregion

    }
}
