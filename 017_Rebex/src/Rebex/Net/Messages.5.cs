/*
 * Holds fixed English message texts for failures when connecting and negotiating Telnet/SSL, kept
 * as compile-time constants.
 */
namespace Rebex.Net
{
    internal static class Messages
    {
		public const string AlreadyConnected = "Already connected to the server.";
		public const string TlsNotSupported = "Server doesn't support Telnet/SSL.";
		public const string UnsupportedTlsNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		/// <summary>
		/// Only explicit mode is named here, with implicit mode offered as the alternative.
		/// </summary>
		public const string TlsNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>
		/// This text and the next differ only in which security mode each names and which it
		/// suggests switching to.
		/// </summary>
		public const string ExplicitTlsTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string ImplicitTlsTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
