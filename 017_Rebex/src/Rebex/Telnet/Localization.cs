/*
 * Keeps English message texts about connecting and TLS/SSL negotiation in one place, as
 * compile-time constants.
 */
namespace Rebex.Telnet
{
	internal static class Localization
	{
		public const string AlreadyConnected = "Already connected to the server.";
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
		public const string UnsupportedSslNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		/// <summary>
		/// Suggests the other security mode as a workaround, as the two timeout messages below also
		/// do.
		/// </summary>
		public const string SslNegotiationRejected =
			"Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		public const string ExplicitModeTimeout =
			"Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		/// <summary>
		/// Mirrors the explicit-mode text with the two mode names swapped.
		/// </summary>
		public const string ImplicitModeTimeout =
			"Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
