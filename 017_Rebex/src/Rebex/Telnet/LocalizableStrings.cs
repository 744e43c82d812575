/*
 * Holds fixed English message texts for Telnet connection state and Telnet/SSL negotiation errors,
 * as compile-time constants.
 */
namespace Rebex.Telnet
{
    /// <summary>
    /// String resources for localization.
    /// </summary>
    static class LocalizableStrings
    {
        /// <summary>
        /// Being const, each text is copied into referencing code at compile time, so an edited
        /// message appears only after those callers are rebuilt.
        /// </summary>
        public const string ConnectionOpened = "Already connected to the server.";

        public const string TelnetSslNotSupported = "Server doesn't support Telnet/SSL.";

        public const string NegotiationRoutineNotSupported = "Server uses unsupported TLS/SSL negotiation routine.";

        public const string NegotiationRoutineNotAccepted = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        /// <summary>
        /// Suggests implicit mode when explicit negotiation times out; the next text mirrors it for
        /// implicit mode.
        /// </summary>
        public const string NegotiationRoutineResponseTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        public const string NegotiationRoutineImplicitResponseTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";

    }
}
