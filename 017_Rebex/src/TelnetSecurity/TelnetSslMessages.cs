using System.Net.Security;

namespace TelnetSecurity
{
    /// <summary>
    /// Fixed message texts for encrypted terminal sessions. Each timeout text tells the user to
    /// switch to the other security mode, so a caller must pick ExplicitModeTimeout or
    /// ImplicitModeTimeout by the mode actually tried. NegotiationNotAccepted recommends implicit
    /// mode, so it suits only failures in explicit mode. Being const, these strings are copied into
    /// callers at compile time, so an edited text reaches a caller only once that caller is
    /// rebuilt.
    /// </summary>
    internal static class TelnetSslMessages
    {
        #region negotiation templates

        /// <summary>'Already connected to the server'.</summary>
        public const string AlreadyConnected = "Already connected to the server.";

        /// <summary>'Server doesn't support Telnet/SSL'.</summary>
        public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

        /// <summary>'Server uses unsupported TLS/SSL negotiation routine'.</summary>
        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

        /// <summary>'Server didn't accept TLS/SSL negotiation'.</summary>
        public const string NegotiationNotAccepted = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        /// <summary>'Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead'.</summary>
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        /// <summary>'Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead'.</summary>
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";

        #endregion negotiation templates
    }
}
