/*
 * Holds message texts as string constants on one class, covering socket state, proxy negotiation
 * failures and timeouts.
 */
namespace briletia
{
	internal class qrdbq
	{
		/// <summary>
		/// Socket-state messages: not connected, already connected or listening, not listening, no
		/// longer accepting, closed.
		/// </summary>
		public const string uvkib = "Control socket is not connected.";

		public const string ubbir = "Socket is not connected.";

		public const string sohaz = "The socket is already connected or listening.";

		public const string hoaif = "The socket is not listening.";

		public const string geeqi = "The socket is no longer accepting connections.";

		public const string jdzeu = "Unsupported protocol.";

		public const string cfwiu = "Unsupported endpoint.";

		public const string zdfbo = "Operation is not allowed in the current state.";

		/// <summary>
		/// Host name resolution failures and limits on socket type, blocking mode and protocol.
		/// </summary>
		public const string yryqv = "Unable to resolve hostname.";

		public const string myjak = "Timed out while resolving hostname.";

		public const string gszcl = "A socket of a same socket type and settings must be used as a control socket.";

		public const string cotyk = "Only stream sockets are supported.";

		public const string lvnnf = "Non-blocking sockets are not supported.";

		public const string aozfr = "Only TCP sockets are supported.";

		public const string dhexk = "Socket has been closed.";

		public const string ofsqu = "The socket has been already closed.";

		/// <summary>
		/// Proxy messages: SOCKS4 and SOCKS5 address-family limits, request failure codes,
		/// authentication and HTTP proxy errors.
		/// </summary>
		public const string vkzje = "Socks4 only supports IPv4 protocol.";

		public const string twray = "Socks5 only supports IPv4 and IPv6 protocols.";

		/// <summary>
		/// A format string with one placeholder for the failure code.
		/// </summary>
		public const string vnvkn = "Socks4 request failed with code {0}.";

		/// <summary>
		/// These follow the SOCKS5 reply codes 1 to 8, in order.
		/// </summary>
		public const string uwtto = "General server failure.";

		public const string kowzo = "Connection not allowed by ruleset.";

		public const string nbwyz = "Network unreachable.";

		public const string lnwps = "Host unreachable.";

		public const string ofikg = "Connection refused.";

		public const string ackgs = "TTL expired.";

		public const string qppsm = "Command not supported.";

		public const string dznxn = "Address type not supported.";

		public const string maeoa = "Unknown error.";

		public const string rdjlt = "Unknown address type.";

		public const string cxiiz = "Invalid Socks5 response.";

		public const string atvor = "Authentication failed.";

		public const string vlsuj = "No acceptable authentication method found.";

		public const string imzny = "Socks5 not supported by the Socks server.";

		public const string tfxpd = "This method is not supported by a HTTP proxy.";

		public const string hbpyf = "Invalid HTTP response.";

		/// <summary>
		/// Placeholder {1} comes before {0} in the text, so the argument order differs from the
		/// reading order.
		/// </summary>
		public const string muwrh = "Error {1} returned by a HTTP proxy ({0}).";

		/// <summary>
		/// Messages for incomplete data and timeouts.
		/// </summary>
		public const string yifjt = "An incomplete block of data was sent.";

		public const string ichdq = "Connection attempt timed out.";

		public const string ravfi = "An operation timed out.";
	}
}
