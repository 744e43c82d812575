/*
 * Holds fixed English message texts for socket, proxy, timeout and state errors. The SOCKS classes
 * in this document pass identical literal strings rather than these constants, so editing a text
 * here does not change their messages.
 */
namespace przdo
{
	internal class ldnnc
	{
		public const string ytaxb = "Control socket is not connected.";

		public const string wyote = "Socket is not connected.";

		public const string nzshq = "The socket is already connected or listening.";

		public const string pnluq = "The socket is not listening.";

		public const string jstro = "The socket is no longer accepting connections.";

		public const string ailns = "Unsupported protocol.";

		public const string xjdgm = "Unsupported endpoint.";

		public const string xjgoh = "Operation is not allowed in the current state.";

		public const string qhepz = "Unable to resolve hostname.";

		public const string qwqox = "Timed out while resolving hostname.";

		/// <summary>
		/// Used when a socket given as the control socket differs in type or settings from this
		/// one.
		/// </summary>
		public const string jdpde = "A socket of a same socket type and settings must be used as a control socket.";

		public const string vccdk = "Only stream sockets are supported.";

		public const string ftely = "Non-blocking sockets are not supported.";

		public const string ffoql = "Only TCP sockets are supported.";

		public const string erwnp = "Socket has been closed.";

		public const string ezmra = "The socket has been already closed.";

		/// <summary>
		/// The two protocol limits differ: SOCKS4 requests carry only a 4-byte address, while
		/// SOCKS5 adds a 16-byte IPv6 form.
		/// </summary>
		public const string tylpd = "Socks4 only supports IPv4 protocol.";

		public const string kcxpb = "Socks5 only supports IPv4 and IPv6 protocols.";

		/// <summary>
		/// {0} is filled with the reply's status byte when a SOCKS4 reply is not a grant.
		/// </summary>
		public const string blfbc = "Socks4 request failed with code {0}.";

		/// <summary>
		/// The texts from here through tfier match SOCKS5 reply codes 1 to 8 in order, as
		/// inodm.ReceiveResponse maps them.
		/// </summary>
		public const string vklil = "General server failure.";

		public const string ibroa = "Connection not allowed by ruleset.";

		public const string tsawg = "Network unreachable.";

		public const string yszqk = "Host unreachable.";

		public const string xkubc = "Connection refused.";

		public const string ujtfo = "TTL expired.";

		public const string bootn = "Command not supported.";

		public const string tfier = "Address type not supported.";

		public const string ilcwl = "Unknown error.";

		public const string rxuxq = "Unknown address type.";

		/// <summary>
		/// A SOCKS5 reply whose contents cannot be parsed.
		/// </summary>
		public const string iwkpc = "Invalid Socks5 response.";

		public const string fylfl = "Authentication failed.";

		public const string htlog = "No acceptable authentication method found.";

		public const string irqui = "Socks5 not supported by the Socks server.";

		public const string yvuqh = "This method is not supported by a HTTP proxy.";

		public const string swywe = "Invalid HTTP response.";

		/// <summary>
		/// Two placeholders, with {1} appearing before {0} in the text, so argument order differs
		/// from reading order.
		/// </summary>
		public const string qklny = "Error {1} returned by a HTTP proxy ({0}).";

		/// <summary>
		/// Used when only part of a block of data was sent.
		/// </summary>
		public const string zstgg = "An incomplete block of data was sent.";

		public const string aewse = "Connection attempt timed out.";

		public const string kqptg = "An operation timed out.";
	}
}
