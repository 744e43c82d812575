/*
 * Maps the "/?" command to options with Help preset and no man page name, so the executable's own
 * page is shown.
 */
using zalbenor;

namespace Rebex.SftpServer.Cli;

[SubCommand("/?")]
public sealed class WindowsHelpCliOptions : VerbOptionsBase
{
    public WindowsHelpCliOptions() { Help = true; }

    public override string? ManPageFileName => null;
}
