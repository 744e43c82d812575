/*
 * Fixed English error texts for connecting and setting up TLS/SSL over Telnet, kept as
 * compile-time constants that are copied into each place that uses them.
 */
namespace Rebex.Telnet.Resources
{
    internal static class Messages
    {
public const string AlreadyConnected = "Already connected to the server.";

public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

/// <summary>
/// This message and the next differ only in which security mode they name, and each suggests trying
/// the other mode.
/// </summary>
public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
    }
}
