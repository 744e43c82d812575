namespace Rebex.Net
{
	/// <summary>
	/// Fixed user-facing texts for failed secure connections. Being const, each string is copied
	/// into every calling assembly at compile time, so editing one takes effect only after callers
	/// rebuild. The two timeout messages are mirror images: each names the security mode in use and
	/// suggests the other, so they must stay paired with the mode that raised them.
	/// </summary>
	internal static class TelnetMessages
	{
		// Summary:
		//     Already connected to the server.
		public const string AlreadyConnected = "Already connected to the server.";
		//
		// Summary:
		//     Server doesn't support Telnet/SSL.
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
		//
		// Summary:
		//     Server uses unsupported TLS/SSL negotiation routine.
		public const string UnsupportedSslNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		//
		// Summary:
		//     Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL
		//     in explicit security mode, or try using implicit security mode instead.
		public const string SslNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		//
		// Summary:
		//     Timeout exceeded while waiting for server response. Make sure your server supports
		//     Telnet/SSL in explicit security mode, or try using implicit security mode instead.
		public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		//
		// Summary:
		//     Timeout exceeded while waiting for server response. Make sure your server supports
		//     Telnet/SSL in implicit security mode, or try using explicit security mode instead.
		public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
