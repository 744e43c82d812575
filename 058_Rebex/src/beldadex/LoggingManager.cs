/*
 * Keeps the startup options and program, and uses them to rebuild the global Serilog logger at set
 * points while keeping the shared level switch in step. SetOptionsAndProgram must run first,
 * because SetupLoggingForCommands and TriggerReportRunning throw InvalidOperationException until
 * it has. Each rebuild closes the old logger, installs one from a cpssc factory, then recomputes
 * the level. The reportedRunning flag marks the move from startup, where Debug also feeds the
 * level, to the running phase.
 */
using System;

using Rebex.SftpServer.Cli;

using Serilog;
using Serilog.Events;

namespace beldadex;

public class LoggingManager
{
    private VerbOptionsBase? startupVerbOptions;
    private dabix? startupSftpProgram;
    private bool reportedRunning;
    /// <summary>
    /// Starts at Information, and BuildLogger overwrites oloxl on every rebuild.
    /// </summary>
    private readonly xrkec loggingLevelSwitch = new kyjbl { oloxl = fjmnq.Information };

    public xrkec LoggingLevelSwitch => loggingLevelSwitch;

    /// <summary>
    /// Shuts down the logger (flushing the buffered contents).
    /// </summary>
    public void ShutdownLogger() => Log.CloseAndFlush();

    /// <summary>
    /// Builds and activates the main logger instance from the <paramref name="verbOptions" /> passed.
    /// </summary>
    /// <param name="verbOptions">The verb options used to build the logger instance.</param>
    public void BuildMainLoggerFromOptions(VerbOptionsBase verbOptions)
    {
        BuildLogger(() => cpssc.egbwe(verbOptions));
    }

    public void SetupLoggingForCommands()
    {
        GetOptionsAndProgram(out var verbOptions, out var sftpProgram);
        BuildLogger(() => cpssc.pcpxo(verbOptions, sftpProgram, true));

        // Each call adds another handler. The handler reads Log.Logger when the exception happens,
        // so it writes to whichever logger is current at that moment.
        AppDomain.CurrentDomain.UnhandledException += (_, args) =>
            Log.Logger.Fatal((Exception)args.ExceptionObject, ai.ay(44031));
    }

    public void TriggerReportRunning()
    {
        // Runs before the flag check, so a call made before SetOptionsAndProgram fails on the
        // missing options rather than as a repeat.
        GetOptionsAndProgram(out var verbOptions, out var sftpProgram);
        if (reportedRunning)
        {
            throw new InvalidOperationException(ai.ay(43561));
        }

        // Set before BuildLogger so that the level computed there no longer includes Debug.
        reportedRunning = true;

        BuildLogger(() => cpssc.pcpxo(verbOptions, sftpProgram, false));
    }

    public void SetOptionsAndProgram(
        VerbOptionsBase incomingVerbOptions,
        dabix incomingSftpProgram)
    {
        startupVerbOptions = incomingVerbOptions ?? throw new ArgumentNullException(ai.ay(43445));
        startupSftpProgram = incomingSftpProgram ?? throw new ArgumentNullException(ai.ay(43977));

        if (incomingVerbOptions.LogLevelOverride is { } logLevelOverride &&
            incomingSftpProgram.iivpu is { } server)
        {
            server.xbayn = logLevelOverride;
        }
    }

    private void GetOptionsAndProgram(out VerbOptionsBase verbOptions, out dabix sftpProgram)
    {
        verbOptions = startupVerbOptions ?? throw new InvalidOperationException(ai.ay(44002));
        sftpProgram = startupSftpProgram ?? throw new InvalidOperationException(ai.ay(44002));
    }

    private void BuildLogger(Func<ILogger> createLogger)
    {
        Log.CloseAndFlush();

        Log.Logger = createLogger();

        // The options override comes first, then iivpu.xbayn, then Warning. For example, with no
        // override and iivpu null, Warning is chosen, and before running is reported it is passed
        // to dbhhw together with Debug.
        var level = startupVerbOptions?.LogLevelOverride ??
            startupSftpProgram?.iivpu?.xbayn ?? LogEventLevel.Warning;
        if (!reportedRunning)
            level = cpssc.dbhhw(new[] { level, LogEventLevel.Debug });

        LoggingLevelSwitch.oloxl = kyjbl.grwxd(level);
    }
}
