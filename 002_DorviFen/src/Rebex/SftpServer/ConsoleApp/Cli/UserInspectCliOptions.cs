using Rebex.CmdParse;
using Rebex.SftpServer.Cli;

namespace Rebex.SftpServer.ConsoleApp.Cli;

/// <summary>
/// The "user inspect" verb: writes the user as JSON, filtered by --query when given.
/// </summary>
[Verb("user")]
[Verb("inspect", Index = 1)]
public class UserInspectCliOptions : VerbOptionsBase
{
    public override string ManPageFileName => "dorvifen-user-inspect";

    /// <summary>
    /// Restricted so that only the JSON reaches the console.
    /// </summary>
    public override bool OutputRestricted => true;

    [Value("username", Required = true)]
    public string Username { get; set; }

    [Option("query")]
    public string Query { get; set; }
}
