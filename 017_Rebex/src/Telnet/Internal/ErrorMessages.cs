/*
 * Holds fixed English error texts for connection state and Telnet/SSL negotiation failures, as
 * compile-time constants that are inlined wherever they are referenced.
 */
namespace Telnet.Internal
{
	internal static class ErrorMessages
	{
		public const string AlreadyConnected = "Already connected to the server.";
		public const string SecureTelnetNotSupported = "Server doesn't support Telnet/SSL.";
		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>
		/// The two timeout texts mirror each other: each names the security mode that timed out and
		/// suggests the other one, so keep them in step when editing either.
		/// </summary>
		public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
