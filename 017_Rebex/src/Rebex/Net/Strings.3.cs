namespace Rebex.Net
{
	/// <summary>
	/// These are const strings, so each value is copied into the assembly that reads it at build
	/// time; changing a message takes effect only where that code is rebuilt. The explicit-mode
	/// messages point users to implicit mode and the implicit-mode message points back to explicit,
	/// so each text must stay paired with the mode actually in use when the failure happens.
	/// </summary>
	internal static class Strings
	{
		// Summary:
		//     Already connected to the server.
		public const string AlreadyConnectedToTheServer = "Already connected to the server.";
		// Summary:
		//     Server doesn't support Telnet/SSL.
		public const string ServerDoesNotSupportTelnet = "Server doesn't support Telnet/SSL.";
		// Summary:
		//     Server uses unsupported TLS/SSL negotiation routine.
		public const string ServerUsesUnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		// Summary:
		//     Server didn't accept TLS/SSL negotiation. Make sure your server supports
		//     Telnet/SSL in explicit security mode, or try using implicit security
		//     mode instead.
		public const string ServerDidntAcceptNegotiationExplicit = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		// Summary:
		//     Timeout exceeded while waiting for server response. Make sure your server
		//     supports Telnet/SSL in explicit security mode, or try using implicit
		//     security mode instead.
		public const string WaitTimeoutExceededExplicit = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		// Summary:
		//     Timeout exceeded while waiting for server response. Make sure your server
		//     supports Telnet/SSL in implicit security mode, or try using explicit
		//     security mode instead.
		public const string WaitTimeoutExceededImplicit = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
