using System;

namespace Rebex.Net
{
#pragma warning disable
	/// <summary>
	/// Fixed text for the client's connection and TLS/SSL setup errors. Being const, each value is
	/// copied into every caller at build time, so changing a message takes a rebuild of the code
	/// that uses it.
	/// </summary>
	internal static class Messages
	{
		/// <content xml:space="preserve">
		/// Already connected to the server.
		/// </content>
		public const String IMAPX_ALREADY_CONNECTED = "Already connected to the server.";
		/// <content xml:space="preserve">
		/// Server doesn't support Telnet/SSL.
		/// </content>
		public const String IMAPX_SSL_NOT_SUPPORTED = "Server doesn't support Telnet/SSL.";
		/// <content xml:space="preserve">
		/// Server uses unsupported TLS/SSL negotiation routine.
		/// </content>
		public const String IMAPX_SSL_UNSUPPORTED = "Server uses unsupported TLS/SSL negotiation routine.";
		/// <content xml:space="preserve">
		/// Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.
		/// </content>
		public const String IMAPX_SSL_NOT_ACCEPTED = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <content xml:space="preserve">
		/// Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.
		/// </content>
		public const String IMAPX_SSL_NEGOTIATION_TIMEOUT = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>
		/// Mirror of the explicit-mode timeout text for implicit security mode: it names implicit
		/// mode as the one to check and suggests explicit mode instead, so each timeout message
		/// points to the other mode.
		/// </summary>
		public const String IMAPX_IMPLICIT_SSL_NEGOTIATION_TIMEOUT = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
