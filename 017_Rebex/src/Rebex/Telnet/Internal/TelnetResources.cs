#pragma warning disable 1591

namespace Rebex.Telnet.Internal {
  /// <summary>
  /// Provides the application's error message strings.
  /// </summary>
  internal static class TelnetResources
  {
    public const string ErrAlreadyConnected = "Already connected to the server.";
    public const string ErrSslNotSupported = "Server doesn't support Telnet/SSL.";
    public const string ErrSslUnsupportedProtocol = "Server uses unsupported TLS/SSL negotiation routine.";
    public const string ErrSslAuthRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
    /// <summary>
    /// This timeout text and the next one differ only in their advice: this one tells the user to
    /// check explicit security mode, the next one implicit mode.
    /// </summary>
    public const string ErrSslTimeoutWindowsXp = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
    public const string ErrSslTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
  }
}
