#pragma warning disable 1591, 0109

namespace Rebex.Net
{
	/// <summary>
	/// Fixed error texts for connecting and setting up TLS/SSL. The two timeout messages differ
	/// only in which security mode they blame: each one advises switching to the other mode. Keep
	/// that pairing when editing, and keep the summary above each constant identical to its string.
	/// </summary>
	internal static class TelnetMessages
	{
		/// <summary>
		/// Already connected to the server.
		/// </summary>
		public const string AlreadyConnected = "Already connected to the server.";

		/// <summary>
		/// Server doesn't support Telnet/SSL.
		/// </summary>
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

		/// <summary>
		/// Server uses unsupported TLS/SSL negotiation routine.
		/// </summary>
		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

		/// <summary>
		/// Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.
		/// </summary>
		public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		/// <summary>
		/// Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.
		/// </summary>
		public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		/// <summary>
		/// Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.
		/// </summary>
		public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
