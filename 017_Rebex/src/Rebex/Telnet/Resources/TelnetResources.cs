namespace Rebex.Telnet.Resources
{
	/// <summary>
	/// Provides Telnet library strings.
	/// </summary>
	internal static class TelnetResources
	{
		/// <summary>
		/// Displays "Already connected to the server."
		/// </summary>
		public const string AlreadyConnected = ("Already connected to the server.");

		/// <summary>
		/// Displays "Server doesn't support Telnet/SSL."
		/// </summary>
		public const string SslNotSupported = ("Server doesn't support Telnet/SSL.");

		/// <summary>
		/// Displays "Server uses unsupported TLS/SSL negotiation routine."
		/// </summary>
		public const string UnsupportedSslNegotiation = ("Server uses unsupported TLS/SSL negotiation routine.");

		/// <summary>
		/// Displays "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead."
		/// </summary>
		public const string SslNegotiationRejected = ("Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.");

		/// <summary>
		/// Displays "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead."
		/// </summary>
		public const string ExplicitSslTimeout = ("Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.");

		/// <summary>
		/// Displays "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead."
		/// </summary>
		public const string ImplicitSslTimeout = ("Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.");
	}
}
