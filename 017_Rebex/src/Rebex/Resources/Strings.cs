/*
 * Holds fixed English message texts for Telnet connection and TLS/SSL negotiation errors as
 * compile-time constants, so each one is copied into the code that uses it when that code is
 * compiled.
 */
using System.Resources;
using System.Threading;

namespace Rebex.Resources
{
	internal static class Strings
	{
		public const string TelnetAlreadyConnected = "Already connected to the server.";

		// telnet connection

		public const string TelnetNoTelnetSslSupport = "Server doesn't support Telnet/SSL.";

		public const string TelnetUnsupportedSslProtocolVersion = "Server uses unsupported TLS/SSL negotiation routine.";

		/// <summary>
		/// Like the timeout message below, this text assumes explicit mode and suggests implicit
		/// mode; only the stated cause differs.
		/// </summary>
		public const string TelnetSslHandshakeFailedHard = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		public const string TelnetSslHandshakeFailedSoft = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		/// <summary>
		/// Unlike the two messages above, this text assumes implicit mode and suggests explicit
		/// mode instead.
		/// </summary>
		public const string TelnetSslHandshakeFailedWithTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
