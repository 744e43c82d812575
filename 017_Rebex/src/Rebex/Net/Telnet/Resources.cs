/*
 * Holds fixed English message texts for Telnet connection errors and TLS/SSL negotiation errors,
 * as compile-time constants visible only inside this assembly.
 */
namespace Rebex.Net.Telnet
{
    internal static class Resources
    {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string ServerDoesNotSupportSSL = "Server doesn't support Telnet/SSL.";
        public const string ServerDoesNotOfferSSL = "Server uses unsupported TLS/SSL negotiation routine.";
        public const string IncompatibleServerSSLNegotiation = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// Timeout text for explicit security mode, which suggests implicit mode as the
        /// alternative; the next constant mirrors it for implicit mode and suggests explicit mode
        /// instead.
        /// </summary>
        public const string ResponseTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ResponseTimeoutImplicit = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
