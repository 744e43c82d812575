/*
 * Holds fixed English message texts for a Telnet client, covering an attempt to connect while
 * already connected and failures of TLS/SSL negotiation in explicit or implicit security mode.
 */
namespace Rebex.Net
{
	internal static class TelnetMessages
	{
		public const string AlreadyConnected = "Already connected to the server.";

		public const string SecurityNotSupported = "Server doesn't support Telnet/SSL.";
		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>
		/// The two timeout texts differ only in which security mode they ask the reader to check
		/// and which they suggest trying instead.
		/// </summary>
		public const string ExplicitSecurityTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string ImplicitSecurityTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
