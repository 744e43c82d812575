/*
 * Holds fixed English message texts, as compile-time constants, for Telnet connection and TLS/SSL
 * negotiation problems.
 */
namespace Rebex.Telnet
{
    /// <summary>
    /// Const values are copied into the code that reads them when it compiles, so changing a text
    /// needs that code rebuilt.
    /// </summary>
    internal static class Resources
    {
        public const string AlreadyConnected = "Already connected to the server.";

        public const string TelnetSslNotSupported = "Server doesn't support Telnet/SSL.";

        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

        public const string NegotiationNotAccepted = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        /// <summary>
        /// This differs from the explicit-mode timeout text only in swapping which security mode it
        /// asks to check and which it suggests trying instead.
        /// </summary>
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
