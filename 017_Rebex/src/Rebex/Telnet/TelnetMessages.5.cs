/*
 * Supplies fixed English message texts for a Telnet client's connection and TLS/SSL negotiation
 * failures as compile-time constants.
 */
namespace Rebex.Telnet
{
    internal static class TelnetMessages
    {
        /// <summary>
        /// Being const, each string is copied into the code that reads it when that code is
        /// compiled.
        /// </summary>
        public const string AlreadyConnected = "Already connected to the server.";
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// The two timeout texts differ only in mode: each names the security mode that timed out
        /// and suggests trying the other one.
        /// </summary>
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
