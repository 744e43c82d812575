// Written from its caller, RuntimeConfig (RuntimeConfig.2.cs).
using JetBrains.Annotations;
using Rebex.SftpServer.Terminal;

namespace Rebex.SftpServer.Config.RuntimeConfig;

/// <summary>
/// The shell's settings: its type, the folder it starts in and the user's home folder.
/// </summary>
[PublicAPI]
public class Shell
{
    public ShellType? Type { get; set; }

    public string? WorkingFolder { get; set; }

    public string? HomeFolderPath { get; set; }
}
