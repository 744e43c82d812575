/*
 * Holds fixed English message texts for connection and Telnet/SSL negotiation errors as
 * compile-time string constants.
 */
namespace Telnet;

internal static class TelnetResources
{
    public const string AlreadyConnected = "Already connected to the server.";
    public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
    public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
    /// <summary>
    /// Suggests implicit security mode as the alternative when explicit negotiation is refused.
    /// </summary>
    public const string NegotiationNotAccepted = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
    /// <summary>
    /// The two timeout texts mirror each other: each names the mode in use and suggests the other
    /// one.
    /// </summary>
    public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
    public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
}
