/*
 * Holds fixed English message texts for Telnet connection and TLS/SSL negotiation errors as
 * compile-time constants in one internal class.
 */
namespace Rebex.Net
{
    internal static class TelnetMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";

        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

        public const string UnsupportedNegotiation =
            "Server uses unsupported TLS/SSL negotiation routine.";

        /// <summary>
        /// Ends with the same advice sentence as the explicit-mode timeout text below.
        /// </summary>
        public const string NegotiationRejected =
            "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        /// <summary>
        /// The two timeout texts differ only in the security mode they name, and each suggests
        /// trying the other mode.
        /// </summary>
        public const string ExplicitModeTimeout =
            "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        public const string ImplicitModeTimeout =
            "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
