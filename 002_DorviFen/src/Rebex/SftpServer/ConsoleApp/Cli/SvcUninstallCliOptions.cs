// Written from its base (058 SvcUninstallCliOptionsBase), as the web admin's own SvcUninstallCliOptions: no file declared it for this program.
using Rebex.SftpServer.Cli;

namespace Rebex.SftpServer.ConsoleApp.Cli;

/// <summary>
/// The "svc uninstall" verb (its words come from the base): stops and removes the Windows service.
/// </summary>
public class SvcUninstallCliOptions : SvcUninstallCliOptionsBase
{
    public override string ManPageFileName => "dorvifen-svc-uninstall";
}
