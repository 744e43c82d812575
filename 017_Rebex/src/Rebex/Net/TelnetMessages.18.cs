/*
 * Holds fixed English error texts for Telnet connection and TLS/SSL negotiation failures as
 * compile-time constants.
 */
namespace Rebex.Net {
	using System.Threading;

	using Rebex;

	internal static class TelnetMessages {

		public const string AlreadyConnected = "Already connected to the server.";

		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		/// <summary>
		/// The rejection and timeout texts each suggest switching security mode, because a server
		/// may support only one of explicit or implicit Telnet/SSL.
		/// </summary>
		public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string ExplicitTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		/// <summary>
		/// Mirrors the explicit timeout text with the two modes swapped.
		/// </summary>
		public const string ImplicitTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
