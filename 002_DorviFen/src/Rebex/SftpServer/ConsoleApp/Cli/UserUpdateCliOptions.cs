using Rebex.CmdParse;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.ConsoleApp.Cli;

/// <summary>
/// The "user update" verb. Every option left out keeps the user's current setting.
/// </summary>
[Verb("user")]
[Verb("update", Index = 1)]
public class UserUpdateCliOptions : VerbOptionsBase
{
    /// <summary>
    /// The shell types that --shell-type takes; Default clears the user's own shell type.
    /// </summary>
    public enum ShellTypeExtended
    {
        Default,
        None,
        Legacy,
        Terminal,
    }

    public override string ManPageFileName => "dorvifen-user-update";

    [Value("username", Required = true)]
    public string Username { get; set; }

    [Option("password")]
    public string Password { get; set; }

    [Option('p', "requestpwd")]
    public bool PromptForPassword { get; set; }

    [Option("remove-password")]
    public bool RemovePassword { get; set; }

    [Option("win-account")]
    public string WindowsAccount { get; set; }

    [Option("remove-win-account")]
    public bool RemoveWindowsAccount { get; set; }

    [Option("pass-auth")]
    public AuthenticationMode? PasswordAuth { get; set; }

    [Option("pass-match")]
    public PasswordAuthMode? PasswordAuthMode { get; set; }

    [Option("impersonate")]
    [ExplicitBool]
    public bool? Impersonate { get; set; }

    [Option("webadmin")]
    [ExplicitBool]
    public bool? WebAdmin { get; set; }

    /// <summary>
    /// "all", a fingerprint prefix or an algorithm name.
    /// </summary>
    [Option("remove-key")]
    public string[] RemoveKeys { get; set; }

    [Option("set-keys")]
    public string[] SetKeys { get; set; }

    [Option("add-key")]
    public string[] AddKeys { get; set; }

    [Option("key-auth")]
    public AuthenticationMode? KeyAuth { get; set; }

    [Option("shell-type")]
    public ShellTypeExtended? ShellType { get; set; }

    [Option("shell")]
    public string ShellPath { get; set; }

    [Option("shell-home")]
    public string ShellHomeDirectory { get; set; }

    /// <summary>
    /// A blank note clears the user's note.
    /// </summary>
    [Option("note")]
    public string Note { get; set; }

    [Option("ftp")]
    [ExplicitBool]
    public bool? Ftp { get; set; }

    /// <summary>
    /// Present without a value locks with no end; the value is a time span such as "2h".
    /// </summary>
    [Option("lock")]
    public OptionalArg<string> Lock { get; set; }

    [Option("unlock")]
    public bool? Unlock { get; set; }
}
