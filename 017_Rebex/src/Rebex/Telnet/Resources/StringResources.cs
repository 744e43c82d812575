namespace Rebex.Telnet.Resources
{
    /// <summary>
    /// Fixed user-facing error texts, held as const strings so callers get them as compile-time
    /// literals. Each summary repeats its string word for word, so a wording change must be made in
    /// both places. The two timeout messages mirror each other: each names the security mode in use
    /// and suggests the opposite one, so renaming a mode means editing both strings together, along
    /// with the explicit-mode refusal message.
    /// </summary>
    internal static class StringResources
    {
        /// <summary>
        ///   Already connected to the server.
        /// </summary>
        public const string AlreadyConnected = "Already connected to the server.";

        /// <summary>
        ///   Server doesn't support Telnet/SSL.
        /// </summary>
        public const string TlsNotSupported = "Server doesn't support Telnet/SSL.";

        /// <summary>
        ///   Server uses unsupported TLS/SSL negotiation routine.
        /// </summary>
        public const string UnsupportedTlsNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

        /// <summary>
        ///   Server didn't accept TLS/SSL negotiation. Make sure your server supports
        ///   Telnet/SSL in explicit security mode, or try using implicit security mode instead.
        /// </summary>
        public const string ExplicitTlsNotAccepted = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        /// <summary>
        ///   Timeout exceeded while waiting for server response. Make sure your server
        ///   supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.
        /// </summary>
        public const string ExplicitTlsTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

        /// <summary>
        ///   Timeout exceeded while waiting for server response. Make sure your server
        ///   supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.
        /// </summary>
        public const string ImplicitTlsTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";

    }
}
