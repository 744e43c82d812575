/*
 * Holds the fixed English message texts for Telnet connection and TLS/SSL negotiation errors as
 * compile-time constants in one internal static class.
 */
namespace Rebex.Telnet;

internal static class Strings
{

	public const string AlreadyConnected = "Already connected to the server.";

	public const string TelnetSslNotSupported = "Server doesn't support Telnet/SSL.";

	public const string UnsupportedTlsNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

	public const string TlsNegotiationNotAccepted = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

	/// <summary>
	/// The explicit and implicit timeout texts mirror each other: each asks to confirm that the
	/// server supports the mode in use, then suggests the other mode.
	/// </summary>
	public const string ExplicitSecurityTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

	public const string ImplicitSecurityTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
}
