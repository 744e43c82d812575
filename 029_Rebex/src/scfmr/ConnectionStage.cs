namespace scfmr;

/// <summary>
/// Represents connection stages on client or server side.
/// </summary>
enum ConnectionStage
{
  /// <summary>
  /// The connection is unclear.
  /// </summary>
  Unknown,
  /// <summary>
  /// Shows that the client connected successfully and the channel is secured.
  /// </summary>
  Secured,
  /// <summary>
  /// Shows that the client has just opened its TCP connection and the channel is not secured.
  /// </summary>
  Opened
}
