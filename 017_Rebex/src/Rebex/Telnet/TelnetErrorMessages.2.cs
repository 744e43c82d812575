/*
 * Holds fixed English texts for Telnet connection and TLS/SSL negotiation failures, as
 * compile-time constants that callers can embed directly.
 */
namespace Rebex.Telnet;


static class TelnetErrorMessages
{
    public const string AlreadyConnected = "Already connected to the server.";

    public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

    public const string UnsupportedNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

    /// <summary>
    /// Advises falling back to implicit mode, as the explicit-mode timeout text below also does.
    /// </summary>
    public const string NegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

    public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

    /// <summary>
    /// Mirrors ExplicitModeTimeout with the modes swapped, so each timeout text suggests the other
    /// security mode.
    /// </summary>
    public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
}
