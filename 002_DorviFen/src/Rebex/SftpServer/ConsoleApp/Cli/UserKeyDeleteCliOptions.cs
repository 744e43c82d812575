using Rebex.CmdParse;
using Rebex.SftpServer.Cli;

namespace Rebex.SftpServer.ConsoleApp.Cli;

/// <summary>
/// The "user key delete" verb: deletes the keys that match every filter given.
/// </summary>
[Verb("user")]
[Verb("key", Index = 1)]
[Verb("delete", Index = 2)]
public class UserKeyDeleteCliOptions : VerbOptionsBase
{
    public override string ManPageFileName => "dorvifen-user-key-delete";

    [Option("user")]
    public string Username { get; set; }

    [Option("type")]
    public SshPublicKeyAlgorithm? Type { get; set; }

    /// <summary>
    /// An empty comment matches the keys without a comment.
    /// </summary>
    [Option("comment")]
    public string Comment { get; set; }

    [Option("fingerprint")]
    public string Fingerprint { get; set; }

    [Option("file")]
    public string FilePath { get; set; }

    [Option('f', "force")]
    public bool Force { get; set; }
}
