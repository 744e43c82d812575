/*
 * Defines fixed English message texts for a Telnet client's connection and TLS/SSL setup errors,
 * kept as compile-time constants.
 */
namespace Rebex.Telnet.Internal {
  internal static class Messages {
    public const string AlreadyConnected = "Already connected to the server.";
    public const string TelnetSslNotSupported = "Server doesn't support Telnet/SSL.";
    public const string UnsupportedTlsNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
    /// <summary>
    /// This rejection text and both timeout texts advise switching to the other security mode.
    /// </summary>
    public const string TlsNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
    public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
    /// <summary>
    /// Same as the explicit-mode timeout text, with the implicit and explicit modes swapped.
    /// </summary>
    public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
  }
}
