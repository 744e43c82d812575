namespace Rebex.Net {
    
    
    /// <summary>
    ///   Represents a strongly typed resource class with localized strings.
    /// </summary>
    /// <exclude />
    internal static class Messages {
        /// <summary>
        ///   Localized string 'Already connected to the server.'.
        /// </summary>
        public const string AlreadyConnected = "Already connected to the server.";

        /// <summary>
        ///   Localized string 'Server doesn't support Telnet/SSL.'.
        /// </summary>
        public const string SslNotSupported = "Server doesn\'t support Telnet/SSL.";

        /// <summary>
        ///   Localized string 'Server uses unsupported TLS/SSL negotiation routine.'.
        /// </summary>
        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

        /// <summary>
        ///   Localized string 'Server didn't accept TLS/SSL negotiation. Make sure your
        /// server supports Telnet/SSL in explicit security mode, or try using
        /// implicit security mode instead.'.
        /// </summary>
        public const string NegotiationNotAccepted = "Server didn\'t accept TLS/SSL negotiation. Make sure your server sup" +
                                "ports Telnet/SSL in explicit security mode, or try using implicit securi" +
                                "ty mode instead.";

        /// <summary>
        ///   Localized string 'Timeout exceeded while waiting for server response.
        /// Make sure your server supports Telnet/SSL in explicit security mode, or
        /// try using implicit security mode instead.'.
        /// </summary>
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your ser" +
                                "ver supports Telnet/SSL in explicit security mode, or try using implicit" +
                                " security mode instead.";

        /// <summary>
        ///   Localized string 'Timeout exceeded while waiting for server response.
        /// Make sure your server supports Telnet/SSL in implicit security mode, or
        /// try using explicit security mode instead.'.
        /// </summary>
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your ser" +
                                "ver supports Telnet/SSL in implicit security mode, or try using explicit" +
                                " security mode instead.";
    }
}
