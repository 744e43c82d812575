/*
 * Holds fixed English message texts, as compile-time constants, about an existing connection and
 * about failures of Telnet TLS/SSL negotiation.
 */
using Rebex.Net;
using Rebex.Terminal;

namespace Rebex.Net
{
	/// <summary>
	/// Pre-defined Telnet strings.
	/// </summary>
	internal static class TelnetStrings
	{
		// Base
		public const string AlreadyConnectedToServer = "Already connected to the server.";

		public const string ServerDoesNotSupportTlsSsl = "Server doesn't support Telnet/SSL.";
		public const string ServerUsesUnsupportedTlsSslNegotiationRoutine = "Server uses unsupported TLS/SSL negotiation routine.";
		/// <summary>
		/// Advises checking the server's explicit-mode support or switching to implicit mode.
		/// </summary>
		public const string ServerDidNotAcceptTlsSslNegotiation = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>
		/// The two timeout texts differ only in which mode they ask to verify and which mode they
		/// suggest instead, so each matches the mode that was attempted.
		/// </summary>
		public const string ServerDidNotRespondToTlsSslNegotiationTimeoutExceeded = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string ServerDidNotRespondToImplicitTlsSslNegotiationTimeoutExceeded = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
