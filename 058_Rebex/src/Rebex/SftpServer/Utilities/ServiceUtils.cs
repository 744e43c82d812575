// Written from its caller (SystemUtils.ElevateWindowsProcessIfNeeded): the member it calls.
using System;
using System.Linq;

namespace Rebex.SftpServer.Utilities;

/// <summary>
/// Helper methods about how the process was started.
/// </summary>
public static class ServiceUtils
{
    /// <summary>
    /// The service manager starts the process with <paramref name="serviceModeParam"/> on its command line
    /// (the services' command lines in WindowsServices carry it).
    /// </summary>
    public static bool IsRunningAsService(string serviceModeParam) =>
        Environment.GetCommandLineArgs().Skip(1).Contains(serviceModeParam);
}
