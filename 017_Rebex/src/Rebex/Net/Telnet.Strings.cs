namespace Rebex.Net
{
	/// <summary>
	/// Fixed message texts for the Telnet client, grouped by the situation they report. Values are
	/// const, so any assembly compiling against them embeds the text; a changed wording reaches
	/// such callers only when they are rebuilt. The two timeout messages differ only in which
	/// security mode they advise, explicit or implicit, so each must stay paired with the mode in
	/// use when the wait ran out.
	/// </summary>
	internal static class TelnetStrings
	{
		/// <summary>Already connected to the server.</summary>
		public const string Info_AlreadyConnected = "Already connected to the server.";
		/// <summary>Server doesn't support Telnet/SSL.</summary>
		public const string Info_OptionSSLNotSupported = "Server doesn't support Telnet/SSL.";
		/// <summary>Server uses unsupported TLS/SSL negotiation routine.</summary>
		public const string Info_InvalidSSLSubCommand = "Server uses unsupported TLS/SSL negotiation routine.";
		/// <summary>Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.</summary>
		public const string Info_SSLSubnegotiationCommandRefused = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.</summary>
		public const string Info_TimeoutWaitingForSSLResponse = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		/// <summary>Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.</summary>
		public const string Info_TimeoutWaitingForSSLResponseImplicit = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
