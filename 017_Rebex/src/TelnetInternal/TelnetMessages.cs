/*
 * Fixed English error texts for connection and TLS/SSL negotiation failures when talking to a
 * Telnet server.
 */
namespace TelnetInternal
{
	/// <summary>
	/// Const strings are copied into referencing code at build time, so edited texts need those
	/// callers rebuilt.
	/// </summary>
	internal static class TelnetMessages
	{
		public const string AlreadyConnected = "Already connected to the server.";
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>
		/// Mirrors the next message, swapping which security mode is named and which is suggested.
		/// </summary>
		public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
