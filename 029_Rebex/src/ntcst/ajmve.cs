/*
 * Holds fixed English message texts for socket and proxy errors as string constants. They cover
 * socket state, name resolution, socket type checks, Socks4 and Socks5 replies, HTTP proxy replies
 * and timeouts.
 */
namespace ntcst {
    /// <summary>
    /// Const members are compiled into callers as literals, so an edited text reaches a caller only
    /// after that caller is recompiled.
    /// </summary>
    internal class ajmve {
        public const string dvxfx = "Control socket is not connected.";
        public const string ykimt = "Socket is not connected.";
        public const string ryqpv = "The socket is already connected or listening.";
        public const string yqthh = "The socket is not listening.";
        public const string enshv = "The socket is no longer accepting connections.";
        public const string gslqp = "Unsupported protocol.";
        public const string vnwuw = "Unsupported endpoint.";
        public const string lfhud = "Operation is not allowed in the current state.";
        public const string orapi = "Unable to resolve hostname.";
        public const string vdyle = "Timed out while resolving hostname.";
        public const string bedjg = "A socket of a same socket type and settings must be used as a control socket.";
        public const string rjabm = "Only stream sockets are supported.";
        public const string mwduz = "Non-blocking sockets are not supported.";
        public const string ijldq = "Only TCP sockets are supported.";
        public const string eoybe = "Socket has been closed.";
        public const string pmkrn = "The socket has been already closed.";
        public const string vpnwv = "Socks4 only supports IPv4 protocol.";
        public const string rwwjb = "Socks5 only supports IPv4 and IPv6 protocols.";
        /// <summary>
        /// Composite format string for string.Format; the single argument fills {0}.
        /// </summary>
        public const string ekulm = "Socks4 request failed with code {0}.";
        /// <summary>
        /// Fixed texts for proxy reply failures follow, ending with gblkk as the generic "Unknown
        /// error." text.
        /// </summary>
        public const string lsznf = "General server failure.";
        public const string ngese = "Connection not allowed by ruleset.";
        public const string ilkdi = "Network unreachable.";
        public const string inpey = "Host unreachable.";
        public const string cntvv = "Connection refused.";
        public const string dtfzl = "TTL expired.";
        public const string nmjmv = "Command not supported.";
        public const string pebpq = "Address type not supported.";
        public const string gblkk = "Unknown error.";
        public const string izvko = "Unknown address type.";
        public const string txnhd = "Invalid Socks5 response.";
        public const string dhuxj = "Authentication failed.";
        public const string lgfkf = "No acceptable authentication method found.";
        public const string titkb = "Socks5 not supported by the Socks server.";
        public const string fkmgy = "This method is not supported by a HTTP proxy.";
        public const string iznfo = "Invalid HTTP response.";
        /// <summary>
        /// The placeholders appear in reverse order: argument 1 is shown first and argument 0
        /// inside the parentheses, so callers must pass them in that order.
        /// </summary>
        public const string iaqiy = "Error {1} returned by a HTTP proxy ({0}).";
        /// <summary>
        /// Describes a send that stopped with bytes still left in the buffer.
        /// </summary>
        public const string epnxm = "An incomplete block of data was sent.";
        /// <summary>
        /// There are two timeout texts: one for a connection attempt and one for any other
        /// operation.
        /// </summary>
        public const string dzvgg = "Connection attempt timed out.";
        public const string lszng = "An operation timed out.";
    }
}
