using Rebex.CmdParse;
using Rebex.SftpServer.Cli;

namespace Rebex.SftpServer.ConsoleApp.Cli;

/// <summary>
/// The "user list" verb; --verbose adds the lock and web admin marks and the path mappings.
/// </summary>
[Verb("user")]
[Verb("list", Index = 1)]
public class UserListCliOptions : VerbOptionsBase
{
    public override string ManPageFileName => "dorvifen-user-list";
}
