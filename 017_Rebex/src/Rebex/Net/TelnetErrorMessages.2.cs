/*
 * Fixed English message texts for Telnet connection and TLS/SSL negotiation failures, kept as
 * compile-time string constants.
 */
namespace Rebex.Net
{
    internal static class TelnetErrorMessages
    {

        #region Internal constants
        /// <summary>
        /// Being const, each text is copied into the code that uses it at compile time, so edits
        /// reach callers only after they are rebuilt.
        /// </summary>
        public const string AlreadyConnected = "Already connected to the server.";
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
        public const string UnsupportedNegotiationRoutine = "Server uses unsupported TLS/SSL negotiation routine.";
        public const string NegotiationNotAccepted = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// The two timeout texts differ only in which security mode to verify and which to try
        /// instead; keep them mirrored.
        /// </summary>
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
        #endregion
    }
}
