namespace Rebex.SftpServer.Core;

/// <summary>
/// How a Windows service is started.
/// </summary>
public enum ServiceStartMode
{
    Manual = 0,
    Automatic = 1,
}
