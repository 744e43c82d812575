/*
 * Holds fixed English error texts for Telnet connection and TLS/SSL setup failures as compile-time
 * constants.
 */
namespace Rebex.Telnet;

static class TelnetErrorMessages
{
    public const string AlreadyConnected = "Already connected to the server.";
    public const string SslNotSupported = "Server doesn\x27t support Telnet/SSL.";
    public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
    /// <summary>
    /// Gives the same advice as the explicit-mode timeout text below, pointing to implicit mode as
    /// the alternative.
    /// </summary>
    public const string NegotiationRejected = "Server didn\x27t accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
    /// <summary>
    /// The two timeout texts differ only in which security mode they name, and each suggests the
    /// other mode.
    /// </summary>
    public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
    public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
}
