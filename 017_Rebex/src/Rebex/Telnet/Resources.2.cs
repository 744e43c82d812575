/*
 * Holds fixed English message texts for the Telnet client: one for an existing connection, the
 * rest for failures of Telnet/SSL negotiation in explicit and implicit security modes.
 */
namespace Rebex.Telnet
{
	internal static class Resources
	{
		public const string AlreadyConnected = "Already connected to the server.";

		public const string TelnetSslNotSupported = "Server doesn't support Telnet/SSL.";

		public const string UnsupportedTlsNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

		public const string TlsNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		/// <summary>
		/// The two timeout texts mirror each other, each pointing to the other security mode as the
		/// alternative to try.
		/// </summary>
		public const string ExplicitSecurityTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		public const string ImplicitSecurityTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
