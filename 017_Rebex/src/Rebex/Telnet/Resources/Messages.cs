/*
 * Fixed English message texts for Telnet connection and TLS/SSL negotiation failures, declared as
 * const so each value is copied into the code that uses it at compile time.
 */
namespace Rebex.Telnet.Resources
{
    internal static class Messages
    {
        public const string AlreadyConnected =
            "Already connected to the server.";

        public const string SecureTelnetNotSupported =
            "Server doesn't support Telnet/SSL.";

        public const string UnsupportedNegotiation =
            "Server uses unsupported TLS/SSL negotiation routine.";

        /// <summary>
        /// The text points the user toward implicit security mode as the alternative.
        /// </summary>
        public const string NegotiationNotAccepted =
            "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        public const string ExplicitModeTimeout =
            "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        /// <summary>
        /// Same wording as the explicit-mode timeout, with the two modes swapped in its advice.
        /// </summary>
        public const string ImplicitModeTimeout =
            "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead."; }
}
