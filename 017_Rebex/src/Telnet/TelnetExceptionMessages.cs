/*
 * Fixed user-facing message texts for Telnet connection problems: connecting twice, a server
 * without Telnet/SSL or with an unsupported negotiation routine, and timeouts during TLS/SSL
 * setup.
 */
namespace Telnet
{
    internal static class TelnetExceptionMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string ServerDoesNotSupportSsl = "Server doesn't support Telnet/SSL.";
        public const string ServerUsesUnsupportedSslProtocol = "Server uses unsupported TLS/SSL negotiation routine.";
        public const string TimeoutOnSslAuth = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// Suggests checking explicit mode and falling back to implicit mode.
        /// </summary>
        public const string TimeoutOnSslConnect = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// The wording is the reverse of the previous message: check implicit mode, try explicit
        /// instead.
        /// </summary>
        public const string TimeoutOnSslConnectWithExplicit = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
