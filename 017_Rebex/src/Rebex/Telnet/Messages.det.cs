/*
 * Holds fixed English message texts for Telnet connection failures and for TLS/SSL negotiation
 * problems, all as string constants.
 */
namespace Rebex.Telnet
{
#pragma warning disable CA1034, CA1724, CA1810, CA2208, CS1591

	internal static class Messages
	{
		public const string AlreadyConnected = "Already connected to the server.";
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
		public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		/// <summary>
		/// Names explicit security mode as the one being attempted and points to implicit mode as
		/// the alternative.
		/// </summary>
		public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>
		/// This text and the next differ only in which security mode they name as in use and which
		/// they offer as the alternative.
		/// </summary>
		public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
