/*
 * Keeps the fixed English texts for Telnet connection and TLS/SSL negotiation errors as
 * compile-time constants.
 */
using System.Diagnostics.CodeAnalysis;


namespace Rebex.Net {
	/// <summary>
	/// Being const, each text is copied into the code that uses it at compile time, so changing one
	/// needs a rebuild of those users.
	/// </summary>
	internal static class TelnetMessages {
		public const string AlreadyConnected = "Already connected to the server.";
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		/// <summary>
		/// The explicit-mode texts point to implicit mode as the alternative.
		/// </summary>
		public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>
		/// This one mirrors the previous line with the two modes swapped.
		/// </summary>
		public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}

}
