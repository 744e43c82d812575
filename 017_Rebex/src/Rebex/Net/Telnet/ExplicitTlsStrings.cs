/*
 * Fixed English messages for secure Telnet connections, covering an already open connection,
 * missing or refused server support for Telnet/SSL, and timeouts.
 */
namespace Rebex.Net.Telnet
{
	internal static class ExplicitTlsStrings
	{
		public const string AlreadyConnected = "Already connected to the server.";
		public const string UnsupportedStartTLS = "Server doesn't support Telnet/SSL.";
		public const string UnsupportedTLSNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		public const string ServerRejectedStartTLS = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>
		/// Its advice points the opposite way from TimeoutOnTLSHandshake: this one suggests
		/// implicit mode, that one explicit mode.
		/// </summary>
		public const string TimeoutOnStartTLSCommand = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string TimeoutOnTLSHandshake = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
