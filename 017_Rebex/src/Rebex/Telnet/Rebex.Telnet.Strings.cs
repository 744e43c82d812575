namespace Rebex.Telnet;

#region Strings
/// <summary>
/// Each value is a const, so it is copied into any calling code at compile time; changing a message
/// needs that calling code rebuilt too. The two timeout messages are mirror images: each names the
/// security mode that was tried and suggests the other one, so editing one wording should keep the
/// pair matched. NegotiationRejected shares the explicit-mode advice with ExplicitModeTimeout,
/// which points to both being raised during explicit-mode negotiation.
/// </summary>
internal static class Strings
{
	#region Strings.AlreadyConnected
	/// <summary>Already connected to the server.</summary>
	public const string AlreadyConnected = "Already connected to the server.";
	#endregion Strings.AlreadyConnected
	#region Strings.SslNotSupported
	/// <summary>Server doesn't support Telnet/SSL.</summary>
	public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
	#endregion Strings.SslNotSupported
	#region Strings.UnsupportedNegotiation
	/// <summary>Server uses unsupported TLS/SSL negotiation routine.</summary>
	public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
	#endregion Strings.UnsupportedNegotiation
	#region Strings.NegotiationRejected
	/// <summary>Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.</summary>
	public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
	#endregion Strings.NegotiationRejected
	#region Strings.ExplicitModeTimeout
	/// <summary>Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.</summary>
	public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
	#endregion Strings.ExplicitModeTimeout
	#region Strings.ImplicitModeTimeout
	/// <summary>Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.</summary>
	public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	#endregion Strings.ImplicitModeTimeout
}
#endregion Strings
