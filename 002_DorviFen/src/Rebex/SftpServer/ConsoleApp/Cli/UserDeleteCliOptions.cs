using Rebex.CmdParse;
using Rebex.SftpServer.Cli;

namespace Rebex.SftpServer.ConsoleApp.Cli;

/// <summary>
/// The "user delete" verb.
/// </summary>
[Verb("user")]
[Verb("delete", Index = 1)]
public class UserDeleteCliOptions : VerbOptionsBase
{
    public override string ManPageFileName => "dorvifen-user-delete";

    [Value("username", Required = true)]
    public string Username { get; set; }
}
