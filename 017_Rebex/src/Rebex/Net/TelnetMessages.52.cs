/*
 * Holds fixed English message texts about connecting a Telnet session and setting up TLS/SSL on
 * it, kept as compile-time constants.
 */
namespace Rebex.Net
{
    internal static class TelnetMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        /// <summary>
        /// The literals are joined with + into one constant string; the advice names explicit mode
        /// as the one in use and implicit mode as the alternative.
        /// </summary>
        public const string NegotiationNotAccepted = "Server didn't accept TLS/SSL negotiation. " +
                                           "Make sure your server supports Telnet/SSL in explicit security mode, " +
                                           "or try using implicit security mode instead.";
        /// <summary>
        /// The two timeout texts mirror each other: each names one security mode and suggests
        /// trying the other.
        /// </summary>
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server " +
                                           "supports Telnet/SSL in explicit security mode, "+
                                           "or try using implicit security mode instead.";
        /// <summary>
        /// Any edit to either timeout text should keep the two modes swapped in this way.
        /// </summary>
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server " +
                                           "supports Telnet/SSL in implicit security mode, "+
                                           "or try using explicit security mode instead.";
    }
}
