// Written from its base (058 SvcRestartCliOptionsBase), as the web admin's own SvcRestartCliOptions: no file declared it for this program.
using Rebex.SftpServer.Cli;

namespace Rebex.SftpServer.ConsoleApp.Cli;

/// <summary>
/// The "svc restart" verb (its words come from the base): restarts the Windows service.
/// </summary>
public class SvcRestartCliOptions : SvcRestartCliOptionsBase
{
    public override string ManPageFileName => "dorvifen-svc-restart";
}
