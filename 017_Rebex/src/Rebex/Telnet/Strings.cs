/*
 * Holds fixed English message texts, as compile-time constants, for failures when connecting a
 * Telnet session and negotiating TLS/SSL on it.
 */
using System.Threading;

namespace Rebex.Telnet
{
	/// <summary>
	/// Defines string constants.
	/// </summary>
	static class Strings
	{
		public const string AlreadyConnected = "Already connected to the server.";
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		/// <summary>
		/// Names explicit security mode and points to implicit mode as the alternative.
		/// </summary>
		public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
        /// <summary>
        /// Mirrors the explicit-mode timeout text, with the two security modes swapped.
        /// </summary>
        public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
