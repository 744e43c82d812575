/*
 * Holds fixed English message texts for Telnet connection and TLS/SSL negotiation failures, kept
 * as compile-time constants.
 */
namespace Rebex.Telnet
{
    internal static class TelnetMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        /// <summary>
        /// Concatenating constant strings yields one constant literal at compile time, so each
        /// split message still qualifies as a const.
        /// </summary>
        public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. " + 
                                     "Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// The two timeout texts differ only in which security mode they name, each pointing to the
        /// other mode as the alternative to try.
        /// </summary>
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. " +
                                     "Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. " +
                                     "Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
