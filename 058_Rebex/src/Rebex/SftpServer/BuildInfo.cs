using System.Reflection;

namespace Rebex.SftpServer;

/// <summary>
/// The server program's version, as its start prints it (written from that caller; Rebex.BuildInfo
/// is the components' build record, not the program's).
/// </summary>
public static class BuildInfo
{
    public static string Version => (Assembly.GetEntryAssembly() ?? typeof(BuildInfo).Assembly).GetName().Version?.ToString();
}
