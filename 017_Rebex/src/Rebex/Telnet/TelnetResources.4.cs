/*
 * Holds the fixed English message texts for Telnet errors: an already open connection, a server
 * without Telnet/SSL, and TLS negotiation that is unsupported, rejected or timed out.
 */
namespace Rebex.Telnet
{
    internal static class TelnetResources
    {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedTlsNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        public const string TlsNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// The two timeout texts mirror each other, each suggesting the security mode other than
        /// the one just tried.
        /// </summary>
        public const string ExplicitSecurityTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ImplicitSecurityTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
