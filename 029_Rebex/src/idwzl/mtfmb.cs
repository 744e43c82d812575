/*
 * Holds the exception message texts for the proxy sockets as constants. They run from general
 * socket state checks, through SOCKS4, SOCKS5 and HTTP proxy replies, to timeouts.
 */
namespace idwzl
{
	internal class mtfmb
	{
		/// <summary>
		/// Being const, each string is copied into its uses at compile time. fpnrx writes the texts
		/// of ynfim and mjhpv as literals, so editing those constants does not change its messages.
		/// </summary>
		public const string vomxd = "Control socket is not connected.";

		public const string iwdgc = "Socket is not connected.";

		public const string cfrum = "The socket is already connected or listening.";

		public const string xugdw = "The socket is not listening.";

		public const string wkoqf = "The socket is no longer accepting connections.";

		public const string chshj = "Unsupported protocol.";

		public const string ynfim = "Unsupported endpoint.";

		public const string mjhpv = "Operation is not allowed in the current state.";

		public const string lbszz = "Unable to resolve hostname.";

		public const string srrvc = "A socket of a same socket type and settings must be used as a control socket.";

		public const string pabkk = "Only stream sockets are supported.";

		public const string jrabg = "Non-blocking sockets are not supported.";

		public const string hccmt = "Only TCP sockets are supported.";

		public const string dmktc = "Socket has been closed.";

		public const string jfbvz = "The socket has been already closed.";

		public const string derut = "Socks4 only supports IPv4 protocol.";

		public const string welhh = "Socks5 only supports IPv4 and IPv6 protocols.";

		/// <summary>
		/// This is a format string where {0} takes the code, so String.Format(yrchh, 5) yields
		/// "Socks4 request failed with code 5.".
		/// </summary>
		public const string yrchh = "Socks4 request failed with code {0}.";

		/// <summary>
		/// The texts from here through wrtlk follow the SOCKS5 reply failure codes 1 to 8 in order.
		/// </summary>
		public const string yjjll = "General server failure.";

		public const string iofdz = "Connection not allowed by ruleset.";

		public const string kgjiv = "Network unreachable.";

		public const string vpihz = "Host unreachable.";

		public const string kbhfb = "Connection refused.";

		public const string otfwi = "TTL expired.";

		public const string jqdor = "Command not supported.";

		public const string wrtlk = "Address type not supported.";

		public const string reord = "Unknown error.";

		public const string luldl = "Unknown address type.";

		public const string gaxuk = "Invalid Socks5 response.";

		public const string itvgx = "Authentication failed.";

		public const string ttytv = "No acceptable authentication method found.";

		public const string nlfjr = "Socks5 not supported by the Socks server.";

		public const string zrjhh = "This method is not supported by a HTTP proxy.";

		public const string hptij = "Invalid HTTP response.";

		/// <summary>
		/// Here {1} appears before {0}, so the second format argument is printed first:
		/// String.Format(zroza, "Forbidden", 403) gives "Error 403 returned by a HTTP proxy
		/// (Forbidden).".
		/// </summary>
		public const string zroza = "Error {1} returned by a HTTP proxy ({0}).";

		public const string mnnjp = "An incomplete block of data was sent.";

		/// <summary>
		/// hdcob speaks of the connection attempt itself, while kgcpe is worded for any other
		/// operation that times out.
		/// </summary>
		public const string hdcob = "Connection attempt timed out.";

		public const string kgcpe = "An operation timed out.";
	}
}
