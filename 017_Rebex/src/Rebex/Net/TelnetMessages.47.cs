/*
 * Holds fixed English message texts about a Telnet connection and its TLS/SSL setup, kept as
 * compile-time constants in one internal class.
 */
namespace Rebex.Net;

internal static class TelnetMessages
{
    internal const string AlreadyConnected = "Already connected to the server.";
    internal const string SslNotSupported = "Server doesn't support Telnet/SSL.";
    internal const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
    internal const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
    /// <summary>
    /// The two timeout texts differ only in mode: this one names explicit mode and suggests
    /// implicit mode, while the next names implicit mode and suggests explicit mode.
    /// </summary>
    internal const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
    internal const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
}
