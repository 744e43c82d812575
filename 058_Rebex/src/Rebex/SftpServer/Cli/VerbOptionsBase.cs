using System;
using Rebex.CmdParse;
using Rebex.IO.Logging;
using Serilog.Events;

namespace Rebex.SftpServer.Cli;

/// <summary>
/// Options that every verb of the command line shares: help, console output and logging.
/// </summary>
public abstract class VerbOptionsBase
{
    [Option('h', "help")]
    public bool Help { get; set; }

    /// <summary>
    /// The man page shown for this verb's help, or null for the main page.
    /// </summary>
    public abstract string? ManPageFileName { get; }

    /// <summary>
    /// A restricted verb writes only its result to the console; the console log lets only Fatal through.
    /// </summary>
    public virtual bool OutputRestricted => false;

    /// <summary>
    /// Null when the verb writes no startup log file.
    /// </summary>
    public virtual StartupLogFileSetup? StartupLogFileSetup => null;

    public bool NoColor { get; set; }

    public bool RunAsService { get; set; }

    public bool Verbose { get; set; }

    public LogEventLevel? LogLevelOverride { get; set; }

    /// <summary>
    /// An explicit override wins over Verbose; with neither, null.
    /// </summary>
    public LogEventLevel? EffectiveLogLevelOverride => LogLevelOverride ?? (Verbose ? LogEventLevel.Debug : null);

    public bool NoStartupLog { get; set; }

    public string? LogFileName { get; set; }

    public bool WaitForKeyPress { get; set; }

    /// <summary>
    /// Waits for a key only when asked to and when a console is there to read it.
    /// </summary>
    public void WaitForKeyPressIfRequested()
    {
        if (!WaitForKeyPress || RunAsService || Console.IsInputRedirected)
            return;

        Console.WriteLine("\r\nProcess completed. Press any key to continue...");
        Console.ReadKey(true);
    }
}
