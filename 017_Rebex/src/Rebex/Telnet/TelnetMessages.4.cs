/*
 * Holds the fixed message texts for Telnet client failures around connecting and TLS/SSL
 * negotiation, as compile-time string constants with no state or behavior.
 */
using Rebex;

namespace Rebex.Telnet
{
	/// <summary>
	/// Error messages used by the Telnet client.
	/// </summary>
	static class TelnetMessages
	{	
		/// <summary>
		/// Being const, each text is copied into every referencing call site at compile time.
		/// </summary>
		public const string AlreadyConnected =
			"Already connected to the server.";

		public const string SslNotSupported =
			"Server doesn't support Telnet/SSL.";

		public const string UnsupportedNegotiation =
			"Server uses unsupported TLS/SSL negotiation routine.";

		/// <summary>
		/// The advice treats explicit mode as the one that failed and points to implicit mode
		/// instead.
		/// </summary>
		public const string NegotiationNotAccepted =
			"Server didn't accept TLS/SSL negotiation. Make sure your " +
			"server supports Telnet/SSL in explicit security mode, or " +
			"try using implicit security mode instead.";

		public const string ExplicitTimeout =
			"Timeout exceeded while waiting for server response. Make " +
			"sure your server supports Telnet/SSL in explicit security " +
			"mode, or try using implicit security mode instead.";

		/// <summary>
		/// Mirrors ExplicitTimeout with the two security modes swapped.
		/// </summary>
		public const string ImplicitTimeout =
			"Timeout exceeded while waiting for server response. Make " +
			"sure your server supports Telnet/SSL in implicit security " +
			"mode, or try using explicit security mode instead.";
	}
}
