/*
 * Holds the fixed English message texts the proxy socket code uses for socket-state errors,
 * hostname resolution, SOCKS4, SOCKS5 and HTTP proxy negotiation, and timeouts. Each is a public
 * const string on an internal class, so code in the same assembly reads them by name without an
 * instance. Two of them contain composite format placeholders and must be formatted with arguments
 * before they are shown.
 */
namespace Rebex.Net
{
	/// <summary>
	/// Every member is a const, so the compiler copies each value into the code that uses it, and
	/// changing a text takes effect only after those users are rebuilt.
	/// </summary>
	internal class ProxySocketStrings
	{
		public const string ControlSocketNotConnected = "Control socket is not connected.";
		public const string SocketNotConnected = "Socket is not connected.";
		public const string SocketAlreadyConnected = "The socket is already connected or listening.";
		public const string SocketNotListening = "The socket is not listening.";
		public const string SocketNotAccepting = "The socket is no longer accepting connections.";
		public const string UnsupportedProtocol = "Unsupported protocol.";
		public const string UnsupportedEndPoint = "Unsupported endpoint.";
		public const string InvalidOperation = "Operation is not allowed in the current state.";
		public const string ResolveFailed = "Unable to resolve hostname.";
		public const string ResolveTimeout = "Timed out while resolving hostname.";
		public const string DifferentSocketType = "A socket of a same socket type and settings must be used as a control socket.";
		public const string NotStreamSocket = "Only stream sockets are supported.";
		public const string NotBlockingSocket = "Non-blocking sockets are not supported.";
		public const string NotTcpSocket = "Only TCP sockets are supported.";
		public const string ConnectionClosed = "Socket has been closed.";
		public const string SocketDisposed = "The socket has been already closed.";

		public const string Socks4UnsupportedAddress = "Socks4 only supports IPv4 protocol.";
		public const string Socks5UnsupportedAddress = "Socks5 only supports IPv4 and IPv6 protocols.";
		/// <summary>
		/// Has one placeholder, {0}, so it needs a format call with one argument for the code; if
		/// it is used unformatted, the braces appear literally in the message.
		/// </summary>
		public const string Socks4RequestFailed = "Socks4 request failed with code {0}.";

		/// <summary>
		/// The messages from here through Socks5UnknownError have no placeholders, so none of them
		/// carries the numeric value that led to it.
		/// </summary>
		public const string Socks5GeneralFailure = "General server failure.";
		public const string Socks5ConnectionNotAllowed = "Connection not allowed by ruleset.";
		public const string Socks5NetworkUnreachable = "Network unreachable.";
		public const string Socks5HostUnreachable = "Host unreachable.";
		public const string Socks5ConnectionRefused = "Connection refused.";
		public const string Socks5TtlExpired = "TTL expired.";
		public const string Socks5CommandNotSupported = "Command not supported.";
		public const string Socks5AddressTypeNotSupported = "Address type not supported.";
		public const string Socks5UnknownError = "Unknown error.";

		public const string Socks5UnknownAddressType = "Unknown address type.";
		public const string Socks5InvalidResponse = "Invalid Socks5 response.";
		public const string Socks5AuthenticationFailed = "Authentication failed.";
		public const string Socks5NoAcceptableMethods = "No acceptable authentication method found.";
		public const string Socks5NotSupported = "Socks5 not supported by the Socks server.";

		public const string HttpNotSupported = "This method is not supported by a HTTP proxy.";
		public const string HttpInvalidResponse = "Invalid HTTP response.";
		/// <summary>
		/// The placeholders are out of order: the first format argument fills the parentheses at
		/// the end and the second fills the slot after Error, so swapping the arguments swaps them
		/// in the text.
		/// </summary>
		public const string HttpError = "Error {1} returned by a HTTP proxy ({0}).";

		public const string SendRetryTimeout = "An incomplete block of data was sent.";
		public const string ConnectionTimeout = "Connection attempt timed out.";
		public const string Timeout = "An operation timed out.";
	}
}
