namespace Rebex.Net
{
	#region service class

	/// <summary>
	/// Error texts for connection failures; each constant is a complete sentence ending in a
	/// period. The three negotiation failures name a security mode and suggest switching to the
	/// other, so the explicit and implicit timeout texts must stay mirror images. Being const,
	/// their values are copied into callers at compile time, so a change needs those callers
	/// rebuilt.
	/// </summary>
	internal static class TelnetMessages
	{
	/// <summary>Message template for "Already connected to the server" exception.</summary>
	public const string AlreadyConnected = "Already connected to the server.";

	/// <summary>Message template for "Server doesn't support Telnet/SSL" exception.</summary>
	public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

	/// <summary>Message template for "Unsupported TLS/SSL version" exception.</summary>
	public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

	/// <summary>Message template for "Server didn't accept TLS/SSL negotiation" exception.</summary>
	public const string NegotiationNotAccepted = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

	/// <summary>Message template for "Timeout exceeded while waiting for server response." (explicit negotiation) exception.</summary>
	public const string ExplicitTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

	/// <summary>Message template for "Timeout exceeded while waiting for server response." (implicit negotiation) exception.</summary>
	public const string ImplicitTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}

	#endregion
}
