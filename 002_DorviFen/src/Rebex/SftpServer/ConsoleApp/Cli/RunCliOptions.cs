using Rebex.CmdParse;
using Rebex.SftpServer.Cli;

namespace Rebex.SftpServer.ConsoleApp.Cli;

/// <summary>
/// The "run" verb: starts the server in the console, or as a service with --service.
/// </summary>
[Verb("run")]
public class RunCliOptions : VerbOptionsBase
{
    public override string ManPageFileName => "dorvifen-run";
}
