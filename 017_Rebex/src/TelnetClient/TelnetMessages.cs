/*
 * Holds the fixed English texts for Telnet connection errors and TLS/SSL negotiation failures as
 * compile-time constants.
 */
namespace TelnetClient
{
    /// <summary>
    /// Because each member is const, its value is copied into the code that uses it when that code
    /// is compiled.
    /// </summary>
    internal static class TelnetMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";

        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

        public const string NegotiationNotAccepted = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        /// <summary>
        /// The explicit-mode texts suggest implicit mode as the fallback.
        /// </summary>
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        /// <summary>
        /// This repeats the explicit timeout text with the two modes swapped, so here the advice is
        /// to try explicit mode.
        /// </summary>
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
