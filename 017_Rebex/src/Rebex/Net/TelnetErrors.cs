/*
 * Holds fixed message texts for Telnet connection and TLS/SSL negotiation failures; because they
 * are const, each value is compiled into every place that reads it.
 */
namespace Rebex.Net
{
	/// <summary>
	/// Error messages that are likely to be ambiguous or the same across multiple namespaces
	/// </summary>
	internal static class TelnetErrors
	{
		public const string AlreadyConnected = "Already connected to the server.";
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		/// <summary>
		/// The wording suggests implicit mode as the alternative, so this text fits a failure
		/// during explicit-mode negotiation.
		/// </summary>
		public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>
		/// The two timeout texts match except for which security mode they name and which one they
		/// suggest trying instead.
		/// </summary>
		public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";

	}
}
