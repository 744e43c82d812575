/*
 * Defines fixed English message strings for already-connected, TLS/SSL negotiation and timeout
 * errors, as compile-time constants that need no instance or setup.
 */
using Rebex;

namespace Rebex.Net
{
	/// <summary>
	/// Messages for the <see cref="Rebex.Net.Telnet"/> library.
	/// </summary>
	internal static class TelnetMessages
	{
		/// <summary>
		/// Being const, each value is copied into the code that uses it at compile time.
		/// </summary>
		public const string AlreadyConnected          = "Already connected to the server.";
		public const string NoTelnetSsl               = "Server doesn't support Telnet/SSL.";
		public const string TlsSslProblem             = "Server uses unsupported TLS/SSL negotiation routine.";
		public const string TlsSslNotSupported        = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>
		/// The explicit-mode timeout text suggests switching to implicit mode, and the text below
		/// suggests the reverse.
		/// </summary>
		public const string ExplicitTimeout           = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string ImplicitTimeout           = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
