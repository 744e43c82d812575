/*
 * Holds fixed message strings for an existing connection and for Telnet/SSL negotiation failures,
 * as constants in one internal class.
 */
namespace Rebex.Telnet
{
  /// <summary>
  /// Because these are const, their text is built into each place in this assembly that uses them,
  /// so any change needs a rebuild of that code.
  /// </summary>
  internal static class Messages
  {
    public const string AlreadyConnected = "Already connected to the server.";

    public const string TlsNotSupported = "Server doesn't support Telnet/SSL.";

    public const string UnsupportedTlsNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

    public const string TlsNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

    /// <summary>
    /// The explicit and implicit timeout texts mirror each other, and each suggests the other
    /// security mode, so edit both together to keep the advice consistent.
    /// </summary>
    public const string ExplicitTlsTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

    public const string ImplicitTlsTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
  }
}
