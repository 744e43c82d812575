/*
 * Constant English message texts for connection errors: connecting when already connected, and
 * Telnet/SSL negotiation failures or timeouts.
 */
namespace Rebex.Net
{
	internal static class Errors
	{
		public const string AlreadyConnected = "Already connected to the server.";

		public const string TelnetNotSupported = "Server doesn't support Telnet/SSL.";
		public const string UnknownTls = "Server uses unsupported TLS/SSL negotiation routine.";
		public const string NotAuthenticateExpl = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>
		/// The two timeout texts differ only in the security mode they ask the user to check, and
		/// each suggests trying the other mode.
		/// </summary>
		public const string ReceiveTimeoutExplNoHello = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string ReceiveTimeoutImplWarn = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
