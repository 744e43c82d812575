/*
 * Holds fixed English message texts for Telnet/SSL connection failures: an existing connection,
 * missing or refused TLS/SSL negotiation, and response timeouts in explicit and implicit security
 * modes.
 */
namespace TelnetSsl;

internal static class Messages
{
    public const string AlreadyConnected = "Already connected to the server.";

    public const string SslNotSupported = "Server doesn\'t support Telnet/SSL.";

    public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

    public const string NegotiationNotAccepted = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

    /// <summary>
    /// The two timeout texts differ only in which security mode they ask the user to check and
    /// which mode they suggest trying instead.
    /// </summary>
    public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

    public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
}
