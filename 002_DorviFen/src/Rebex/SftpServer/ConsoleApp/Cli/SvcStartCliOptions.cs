// Written from its base (058 SvcStartCliOptionsBase), as the web admin's own SvcStartCliOptions: no file declared it for this program.
using Rebex.SftpServer.Cli;

namespace Rebex.SftpServer.ConsoleApp.Cli;

/// <summary>
/// The "svc start" verb (its words come from the base): starts the installed Windows service.
/// </summary>
public class SvcStartCliOptions : SvcStartCliOptionsBase
{
    public override string ManPageFileName => "dorvifen-svc-start";
}
