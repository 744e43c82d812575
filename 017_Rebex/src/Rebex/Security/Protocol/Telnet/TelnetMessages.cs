/*
 * Holds fixed English message texts for Telnet/SSL connection and TLS/SSL negotiation failures,
 * exposed as compile-time string constants.
 */
namespace Rebex.Security.Protocol.Telnet;
internal static class TelnetMessages
{
    public const string AlreadyConnected = "Already connected to the server.";
    public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
    public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
    public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
    /// <summary>
    /// Both timeout texts share a first sentence and differ only in which security mode they name
    /// and which alternative they suggest.
    /// </summary>
    public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
    /// <summary>
    /// Mirrors the explicit-mode text with the modes swapped.
    /// </summary>
    public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
}
