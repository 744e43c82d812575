namespace Rebex.Net {
    /// <summary>
    ///   Error message texts used by the networking classes.
    /// </summary>
    internal class NetworkingStrings {
        
        public const string ControlSocketNotConnected = "Control socket is not connected.";
        
        public const string SocketNotConnected = "Socket is not connected.";
        
        public const string SocketAlreadyConnectedOrListening = "The socket is already connected or listening.";
        
        public const string SocketNotListening = "The socket is not listening.";
        
        public const string SocketNoLongerAccepting = "The socket is no longer accepting connections.";
        
        public const string UnsupportedProtocol = "Unsupported protocol.";
        
        public const string UnsupportedEndPoint = "Unsupported endpoint.";
        
        public const string OperationNotAllowedInState = "Operation is not allowed in the current state.";
        
        public const string UnableToResolveHostname = "Unable to resolve hostname.";
        
        public const string ResolveHostnameTimedOut = "Timed out while resolving hostname.";
        
        public const string ControlSocketTypeMismatch = "A socket of a same socket type and settings must be used as a control socket.";
        
        public const string OnlyStreamSocketsSupported = "Only stream sockets are supported.";
        
        public const string NonBlockingNotSupported = "Non-blocking sockets are not supported.";
        
        public const string OnlyTcpSupported = "Only TCP sockets are supported.";
        
        public const string SocketClosed = "Socket has been closed.";
        
        public const string SocketAlreadyClosed = "The socket has been already closed.";
        
        public const string Socks4OnlyIPv4 = "Socks4 only supports IPv4 protocol.";
        
        public const string Socks5OnlyIPv4AndIPv6 = "Socks5 only supports IPv4 and IPv6 protocols.";
        
        public const string Socks4RequestFailed = "Socks4 request failed with code {0}.";
        
        public const string GeneralServerFailure = "General server failure.";
        
        public const string ConnectionNotAllowed = "Connection not allowed by ruleset.";
        
        public const string NetworkUnreachable = "Network unreachable.";
        
        public const string HostUnreachable = "Host unreachable.";
        
        public const string ConnectionRefused = "Connection refused.";
        
        public const string TtlExpired = "TTL expired.";
        
        public const string CommandNotSupported = "Command not supported.";
        
        public const string AddressTypeNotSupported = "Address type not supported.";
        
        public const string UnknownError = "Unknown error.";
        
        public const string UnknownAddressType = "Unknown address type.";
        
        public const string InvalidSocks5Response = "Invalid Socks5 response.";
        
        public const string AuthenticationFailed = "Authentication failed.";
        
        public const string NoAcceptableAuthMethod = "No acceptable authentication method found.";
        
        public const string Socks5NotSupported = "Socks5 not supported by the Socks server.";
        
        public const string NotSupportedByHttpProxy = "This method is not supported by a HTTP proxy.";
        
        public const string InvalidHttpResponse = "Invalid HTTP response.";
        
        public const string HttpProxyError = "Error {1} returned by a HTTP proxy ({0}).";
        
        public const string IncompleteBlockSent = "An incomplete block of data was sent.";
        
        public const string ConnectionTimedOut = "Connection attempt timed out.";
        
        public const string OperationTimedOut = "An operation timed out.";
    }
}
