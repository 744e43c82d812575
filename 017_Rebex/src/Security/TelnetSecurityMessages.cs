/*
 * Holds constant error texts for Telnet over TLS/SSL, covering a repeated connect, a server
 * without SSL support or with an unsupported negotiation, a rejected negotiation, and timeouts in
 * each security mode.
 */
using System.Threading;

namespace Security
{
	/// <summary>
	/// Error messages for secure Telnet connections.
	/// </summary>
	internal static class TelnetSecurityMessages
	{
		public const string AlreadyConnected = "Already connected to the server.";
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		/// <summary>
		/// The rejection text and the explicit-mode timeout text both suggest implicit mode as the
		/// alternative.
		/// </summary>
		public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>
		/// Same text as the explicit-mode timeout with the two modes swapped.
		/// </summary>
		public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
