namespace Rebex.Telnet
{
	/// <summary>
	/// Internal class for storing resource strings.
	/// </summary>
	internal static class ResourceStrings
	{
		/// <summary>Already connected to the server.</summary>
		public const string AlreadyConnected = "Already connected to the server.";
		/// <summary>Server doesn't support Telnet/SSL.</summary>
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
		/// <summary>Server uses unsupported TLS/SSL negotiation routine.</summary>
		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		/// <summary>Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.</summary>
		public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.</summary>
		public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.</summary>
		public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
