// Written from its base (058 SvcStopCliOptionsBase), as the web admin's own SvcStopCliOptions: no file declared it for this program.
using Rebex.SftpServer.Cli;

namespace Rebex.SftpServer.ConsoleApp.Cli;

/// <summary>
/// The "svc stop" verb (its words come from the base): stops the Windows service.
/// </summary>
public class SvcStopCliOptions : SvcStopCliOptionsBase
{
    public override string ManPageFileName => "dorvifen-svc-stop";
}
