/*
 * Holds constant error message texts for an already open connection and for Telnet/SSL and TLS/SSL
 * negotiation failures.
 */
namespace Sftp2.Internal
{
	internal static class Strings
	{
		public const string ERRMSG_ALREADY_CONNECTED = "Already connected to the server.";
		public const string ERRMSG_TELNET_SSL_NOT_SUPPORTED = "Server doesn't support Telnet/SSL.";
		public const string ERRMSG_UNSUPPORTED_TLSSSL_NEGOTIATION_ROUTINE = "Server uses unsupported TLS/SSL negotiation routine.";
		/// <summary>
		/// Each negotiation failure message for explicit security mode suggests implicit mode as
		/// the alternative.
		/// </summary>
		public const string ERRMSG_TLSSSL_NEGOTIATION_NOT_ACCEPTED_EXPLICIT = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string ERRMSG_TLSSSL_NEGOTIATION_TIMEOUT = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>
		/// Same timeout text as the explicit-mode message above, with the two security modes
		/// swapped.
		/// </summary>
		public const string ERRMSG_RX_TIMEOUT_IMPLICIT = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
