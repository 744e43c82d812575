/*
 * Holds fixed English message texts about the connection state and Telnet/SSL negotiation as
 * compile-time string constants, so referencing code gets the literal text copied in at build
 * time.
 */
namespace Rebex.Net
{
    internal static class TelnetMessages
    {
        #region misc

        public const string AlreadyConnected = "Already connected to the server.";

        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

        /// <summary>
        /// Joining two literals with + still yields a constant, so the long text can span lines.
        /// </summary>
        public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security " +
                                    "mode, or try using implicit security mode instead.";

        /// <summary>
        /// Each timeout message names one security mode and suggests the other, so the two timeout
        /// texts mirror each other.
        /// </summary>
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in " +
                                    "explicit security mode, or try using implicit security mode instead.";

        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in " +
                                    "implicit security mode, or try using explicit security mode instead.";

        #endregion
    }
}
