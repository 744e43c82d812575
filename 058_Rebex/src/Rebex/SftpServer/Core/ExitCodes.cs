using JetBrains.Annotations;

namespace Rebex.SftpServer.Core;

/// <summary>
/// Exit codes
/// </summary>
[PublicAPI]
public static class ExitCodes {
    /// <summary>
    /// -1: Unhandled exception
    /// </summary>
    public const int UnhandledException = -1;
    /// <summary>
    /// 5: Generic error
    /// </summary>
    public const int GenericError = 5;
    /// <summary>
    /// 1000: Graceful exit requested
    /// </summary>
    public const int GracefulExit = 1000;
    /// <summary>
    /// 1001: Hard exit requested
    /// </summary>
    public const int HardExit = 1001;
}
