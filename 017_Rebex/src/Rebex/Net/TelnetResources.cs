namespace Rebex.Net
{
	/// <summary>
	///     Resource strings for Telnet.
	/// </summary>
	/// <exclude />
	internal static class TelnetResources
	{
		/// <summary>
		///     Looks up a localized string similar to Already connected to the server..
		/// </summary>
		public const string AlreadyConnected = "Already connected to the server.";
		/// <summary>
		///     Looks up a localized string similar to Server doesn't support Telnet/SSL..
		/// </summary>
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
		/// <summary>
		///     Looks up a localized string similar to Server uses unsupported TLS/SSL negotiation routine..
		/// </summary>
		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		/// <summary>
		///     Looks up a localized string similar to Server didn&apos;t accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead..
		/// </summary>
		public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>
		///     Looks up a localized string similar to Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead..
		/// </summary>
		public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>
		///     Looks up a localized string similar to Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead..
		/// </summary>
		public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
