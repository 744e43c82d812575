/*
 * Holds fixed English message texts for connection and TLS/SSL negotiation failures as
 * compile-time constants, so their values are copied into each place that reads them.
 */
namespace Telnet.Internal
{
	/// <summary>
	/// Contains the diagnostic messages.
	/// </summary>
	internal static class TelnetMessages
	{
		public const string AlreadyConnected = "Already connected to the server.";
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
		public const string UnsupportedSslNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		public const string SslNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>
		/// The explicit and implicit timeout texts differ only in which security mode they name,
		/// and each suggests the other mode as the alternative.
		/// </summary>
		public const string ExplicitSslTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string ImplicitSslTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
