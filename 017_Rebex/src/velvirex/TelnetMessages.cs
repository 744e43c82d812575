/*
 * Holds constant English error texts for Telnet connections to a server: a connection that is
 * already open, a server without Telnet/SSL support, and TLS/SSL negotiation that is rejected,
 * unsupported or times out in explicit or implicit security mode.
 */
namespace velvirex
{
	/// <summary>Messages used by Telnet.</summary>
	internal static class TelnetMessages
	{
#pragma warning disable 1591

		public const string AlreadyConnected = "Already connected to the server.";

		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

		public const string NegotiationNotAccepted = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		/// <summary>
		/// The two timeout texts mirror each other: each names the security mode that was tried and
		/// suggests the other mode instead.
		/// </summary>
		public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";

#pragma warning restore
	}
}
