using Rebex.CmdParse;
using Rebex.SftpServer.Cli;

namespace Rebex.SftpServer.ConsoleApp.Cli;

/// <summary>
/// The "user key add" verb: adds one key given inline (--key) or the keys of an authorized_keys
/// file (--file, "-" for standard input).
/// </summary>
[Verb("user")]
[Verb("key", Index = 1)]
[Verb("add", Index = 2)]
public class UserKeyAddCliOptions : VerbOptionsBase
{
    public override string ManPageFileName => "dorvifen-user-key-add";

    [Option("user", Required = true)]
    public string Username { get; set; }

    [Option("file")]
    public string File { get; set; }

    [Option("key")]
    public string Key { get; set; }

    [Option("comment")]
    public string Comment { get; set; }
}
