#nullable enable

namespace Rebex.Net;

/// <summary>Telnet string resources.</summary>
internal static class TelnetLocalization
{

	/// <summary>Already connected to the server.</summary>
	public const string AlreadyConnected = "Already connected to the server.";

	/// <summary>Server doesn't support Telnet/SSL.</summary>
	public const string ServerSSLNotSupported = "Server doesn't support Telnet/SSL.";

	/// <summary>Server uses unsupported TLS/SSL negotiation routine.</summary>
	public const string SecurityNonStandardNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

	/// <summary>Server didn't accept TLS/SSL negotiation.</summary>
	public const string ExplicitSecurityNegotiationTimeout = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

	/// <summary>Timeout exceeded while waiting for server response in explicit security mode.</summary>
	public const string ExplicitSecurityConnectionTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

	/// <summary>Timeout exceeded while waiting for server response in implicit security mode.</summary>
	public const string ImplicitSecurityConnectionTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
}
