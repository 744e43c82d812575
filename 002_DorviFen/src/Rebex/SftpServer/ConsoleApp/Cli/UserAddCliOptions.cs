using Rebex.CmdParse;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.Terminal;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.ConsoleApp.Cli;

/// <summary>
/// The "user add" verb. Options left out stay null, so the handler can tell "not given" from an
/// explicit value.
/// </summary>
[Verb("user")]
[Verb("add", Index = 1)]
public class UserAddCliOptions : VerbOptionsBase
{
    public override string ManPageFileName => "dorvifen-user-add";

    [Value("username", Required = true)]
    public string Username { get; set; }

    [Option("password")]
    public string Password { get; set; }

    [Option("password-hash")]
    public string PasswordHash { get; set; }

    [Option('p', "requestpwd")]
    public bool PromptForPassword { get; set; }

    [Option("win-account")]
    public string WinAccount { get; set; }

    [Option("pass-auth")]
    public AuthenticationMode? PasswordAuth { get; set; }

    [Option("pass-match")]
    public PasswordAuthMode? PasswordAuthMode { get; set; }

    [Option("impersonate")]
    [ExplicitBool]
    public bool? Impersonate { get; set; }

    /// <summary>
    /// Files or authorized_keys lines with the user's public keys.
    /// </summary>
    [Option("key")]
    public string[] Keys { get; set; }

    [Option("key-auth")]
    public AuthenticationMode? KeyAuth { get; set; }

    [Option("webadmin")]
    public bool? WebAdmin { get; set; }

    [Option("root")]
    public string RootDirectory { get; set; }

    /// <summary>
    /// Wins over --read-only when both are given.
    /// </summary>
    [Option("access")]
    public FileAccessRights? SetFileAccess { get; set; }

    [Option("read-only")]
    public bool ReadOnly { get; set; }

    [Option("shell-type")]
    public ShellType? ShellType { get; set; }

    [Option("shell")]
    public string ShellPath { get; set; }

    [Option("shell-home")]
    public string ShellHomeDirectory { get; set; }

    [Option("note")]
    public string Note { get; set; }

    [Option("ftp")]
    public bool FtpEnabled { get; set; }
}
