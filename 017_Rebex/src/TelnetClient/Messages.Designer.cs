namespace TelnetClient {
    internal static class Messages {
        
        public const string AlreadyConnected = "Already connected to the server.";
        
        public const string SslNotSupported = "Server doesn\'t support Telnet/SSL.";
        
        public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
        
        public const string NegotiationRejected = "Server didn\'t accept TLS/SSL negotiation. Make sure your server supports " +
            "Telnet/SSL in explicit security mode, or try using implicit security mode in" +
            "stead.";
        
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your serve" +
            "r supports Telnet/SSL in explicit security mode, or try using implicit securit" +
            "y mode instead.";
        
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your serve" +
            "r supports Telnet/SSL in implicit security mode, or try using explicit securit" +
            "y mode instead.";
    }
}
