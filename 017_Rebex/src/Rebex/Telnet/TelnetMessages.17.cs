/*
 * Fixed English texts for Telnet connection and TLS/SSL negotiation failures, declared as
 * constants so any code in the assembly can reference them without creating an instance.
 */
namespace Rebex.Telnet
{
	internal static class TelnetMessages
	{
		public const string AlreadyConnected = "Already connected to the server.";

		public const string TlsNotSupported = "Server doesn't support Telnet/SSL.";

		public const string UnsupportedTlsNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

		public const string TlsNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		/// <summary>
		/// The explicit and implicit timeout texts mirror each other: each names one security mode
		/// and suggests the other as the alternative.
		/// </summary>
		public const string ExplicitTlsTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		public const string ImplicitTlsTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
