/*
 * Holds fixed error texts for connecting and negotiating TLS/SSL over Telnet, as compile-time
 * constants that callers embed directly.
 */
namespace Rebex.Net;

internal static class Messages {
  public const string AlreadyConnected = "Already connected to the server.";

  public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

  public const string UnsupportedNegotiation =
      "Server uses unsupported TLS/SSL negotiation routine.";

  public const string NegotiationRejected =
      @"Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

  /// <summary>
  /// The two timeout texts differ only in which security mode they name, and each suggests the
  /// other mode as the alternative.
  /// </summary>
  public const string ExplicitModeTimeout =
      @"Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

  public const string ImplicitModeTimeout =
      @"Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
}
