/*
 * Holds fixed English error texts for Telnet connection and TLS/SSL negotiation failures. They are
 * compile-time constants, so their values are copied into any code that references them.
 */
namespace Rebex.Telnet
{
	/// <summary>
	/// Contains error message texts.
	/// This is internal helper class and it's constants can be changed in future.
	/// </summary>
	static class TelnetMessages
	{
#pragma warning disable 1591
		public const string AlreadyConnected = "Already connected to the server.";
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		/// <summary>
		/// The hint here matches the explicit timeout text, pointing users toward implicit mode.
		/// </summary>
		public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>
		/// This mirrors the explicit-mode timeout text with the two modes swapped, so each suggests
		/// the other mode.
		/// </summary>
		public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
#pragma warning restore 1591
	}
}
