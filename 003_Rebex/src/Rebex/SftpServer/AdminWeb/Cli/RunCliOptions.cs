/*
 * Declares the options for the run verb: a demo switch, the run manual page name, and a
 * console-specific startup log.
 */
using Rebex.CmdParse;
using Rebex.IO.Logging;
using Rebex.SftpServer.Cli;

namespace Rebex.SftpServer.AdminWeb.Cli;

[Verb("run")]
public class RunCliOptions : VerbOptionsBase
{
    public override string ManPageFileName => "dorvifenwa-run";

    /// <summary>
    /// Demo mode: the configuration cannot be changed.
    /// </summary>
    [Option("demo")]
    public bool Demo { get; set; }

    /// <summary>
    /// The startup log file is derived from the console base name rather than a service one.
    /// </summary>
    public override StartupLogFileSetup StartupLogFileSetup =>
        StartupLogFileSetup.FromBaseFileName(Product.SftpServer.STARTUPLOGFILENAME_CONSOLE);
}
