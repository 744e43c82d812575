/*
 * Holds the fixed error texts for a Telnet connection: an attempt to connect while already
 * connected, and failures while setting up TLS/SSL.
 */
namespace Rebex.Net
{
    internal static class TelnetErrorMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        /// <summary>
        /// This text and the next one advise switching to implicit security mode when explicit-mode
        /// negotiation fails.
        /// </summary>
        public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// Mirrors the explicit-mode timeout text with the two modes swapped.
        /// </summary>
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
