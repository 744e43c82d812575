/*
 * Holds fixed English message texts for Telnet connection and Telnet/SSL negotiation errors as
 * compile-time constants, whose values the compiler copies into each place that uses them.
 */
namespace Rebex.Telnet;

/// <summary>
/// English language string constants.
/// </summary>
internal static class Resources
{
    public const string AlreadyConnected = "Already connected to the server.";
    public const string TelnetSslNotSupported = "Server doesn't support Telnet/SSL.";
    public const string UnsupportedTlsNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
    /// <summary>
    /// Points the user toward implicit mode when the server refuses explicit TLS negotiation.
    /// </summary>
    public const string TlsNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
    /// <summary>
    /// This timeout text and the next mirror each other, each suggesting the other security mode.
    /// </summary>
    public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
    public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
}
