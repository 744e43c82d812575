/*
 * Fixed error-message texts for Telnet connections secured with TLS/SSL, kept as constants so
 * every caller reports the same wording.
 */
namespace Rebex.Net
{
	internal static class Strings
	{
        public const string CONNECTION_ALREADY_ESTABLISHED = "Already connected to the server.";
		public const string TELNET_SERVER_NOT_SUPPORTED = "Server doesn't support Telnet/SSL.";
		public const string NEGOTIATION_NOT_SUPPORTED = "Server uses unsupported TLS/SSL negotiation routine.";
		/// <summary>
		/// Explicit-mode failure texts suggest implicit mode instead, and the implicit-mode timeout
		/// suggests the reverse, so each message points the user to the other security mode.
		/// </summary>
		public const string EXPLICIT_SECURITY_HANDSHAKE_FAILED = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string EXPLICIT_SECURITY_HANDSHAKE_TIMEOUT = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string IMPLICIT_SECURITY_HANDSHAKE_TIMEOUT = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
