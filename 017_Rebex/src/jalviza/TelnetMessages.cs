/*
 * Holds fixed English message texts for Telnet connection and TLS/SSL negotiation failures, as
 * string constants.
 */
namespace jalviza
{

    /// <summary>
    /// Being const, each value is copied into calling assemblies at compile time, so edited texts
    /// appear only after those assemblies are recompiled.
    /// </summary>
    static class TelnetMessages
    {
        public const string AlreadyConnected = "Already connected to the server.";
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        public const string NegotiationNotAccepted = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        /// <summary>
        /// The two timeout texts differ only in which security mode is named, each suggesting the
        /// other mode as the alternative.
        /// </summary>
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
