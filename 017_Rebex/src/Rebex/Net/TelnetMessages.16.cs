namespace Rebex.Net
{
	/// <summary>
	/// Fixed message texts for Telnet connection failures. They are const, so each value is copied
	/// into any assembly that reads it when that assembly is compiled, and editing the text here
	/// reaches those callers only after they are rebuilt. The explicit and implicit timeout
	/// messages each point the user to the other security mode, so keep that advice matched to the
	/// mode each message names.
	/// </summary>
	static class TelnetMessages
	{

		/// <summary>
		/// Already connected to the server.
		/// </summary>
		public const string AlreadyConnected = "Already connected to the server.";

		/// <summary>
		/// Server doesn't support Telnet/SSL.
		/// </summary>
		public const string TlsNotSupported = "Server doesn't support Telnet/SSL.";

		/// <summary>
		/// Server uses unsupported TLS/SSL negotiation routine.
		/// </summary>
		public const string UnsupportedTlsNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

		/// <summary>
		/// Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.
		/// </summary>
		public const string ExplicitTlsRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		/// <summary>
		/// Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.
		/// </summary>
		public const string ExplicitTlsTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

		/// <summary>
		/// Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.
		/// </summary>
		public const string ImplicitTlsTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";

	}
}
