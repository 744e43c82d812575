/*
 * Holds the fixed English message texts for a Telnet client's connection, TLS/SSL negotiation and
 * timeout failures as compile-time constants in one static class.
 */
namespace TelnetSession.Client
{
	// contains all translatable strings in internal class
	internal static class TelnetClientStrings
	{
		public const string AlreadyConnected = "Already connected to the server.";
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		/// <summary>
		/// Besides naming the failure, this text suggests switching to implicit security mode.
		/// </summary>
		public const string NegotiationNotAccepted = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>
		/// This mirrors the explicit-mode timeout text, with the two security modes swapped in its
		/// advice.
		/// </summary>
		public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
