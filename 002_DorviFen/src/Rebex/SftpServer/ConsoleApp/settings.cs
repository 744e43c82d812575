using System;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.ConsoleApp.Cli;
using Serilog;
using Serilog.Events;
using LoggingSection = bovsh.LoggingSection;

namespace Rebex.SftpServer.ConsoleApp;

/// <summary>
/// The settings of one run of the console program: the options in force, the logger that they ask
/// for, and whether the server has started.
/// </summary>
public class settings
{
    public VerbOptionsBase Options { get; private set; }

    public bool Started { get; private set; }

    /// <summary>
    /// Later options replace earlier ones; the console logger is rebuilt from them.
    /// </summary>
    public void ApplyOptions(VerbOptionsBase options)
    {
        Options = options ?? throw new ArgumentNullException(nameof(options));
        Log.CloseAndFlush();
        Log.Logger = CreateLoggerConfiguration(options).CreateLogger();
    }

    /// <summary>
    /// Options given on the command line win; those left out are taken from the configured defaults.
    /// </summary>
    public void ApplyRunOptions(VerbOptionsBase options, RunCliOptions defaults)
    {
        if (defaults != null)
        {
            options.LogLevelOverride ??= defaults.LogLevelOverride;
            options.LogFileName ??= defaults.LogFileName;
            options.Verbose |= defaults.Verbose;
            options.NoStartupLog |= defaults.NoStartupLog;
        }
        ApplyOptions(options);
    }

    /// <summary>
    /// Adds the log file that the options name, and the server's log in the folder of the configuration's logging
    /// section (a file a day, dorvifen-server-{Date}.log), to the console logger, before the server starts.
    /// </summary>
    public void Prepare(LoggingSection logging = null)
    {
        string folder = logging?.File?.FullPath;
        if (Options?.LogFileName == null && folder == null)
            return;

        Log.CloseAndFlush();
        LoggerConfiguration configuration = CreateLoggerConfiguration(Options);
        if (Options.LogFileName != null)
            configuration.WriteTo.File(Options.LogFileName, Options.EffectiveLogLevelOverride ?? LogEventLevel.Information);
        if (folder != null)
            configuration.WriteTo.RollingFile(System.IO.Path.Combine(folder, ServerLogFileName), logging.File.MinimumLevel,
                retainedFileCountLimit: logging.File.MaxFileCount);
        Log.Logger = configuration.CreateLogger();
    }

    /// <summary>
    /// The server's log file in the logging section's folder; {Date} is the day (yyyyMMdd).
    /// </summary>
    public const string ServerLogFileName = "dorvifen-server-{Date}.log";

    public void MarkStarted()
    {
        Started = true;
        Log.Information("Server started.");
    }

    /// <summary>
    /// Runs on every way out of the program, so the log is complete whatever happened.
    /// </summary>
    public void Cleanup()
    {
        if (Started)
        {
            Started = false;
            Log.Information("Server stopped.");
        }
        Log.CloseAndFlush();
    }

    /// <summary>
    /// A restricted verb lets only Fatal through to the console; otherwise the level the options
    /// ask for, or Information.
    /// </summary>
    private static LoggerConfiguration CreateLoggerConfiguration(VerbOptionsBase options)
    {
        var level = options.OutputRestricted ? LogEventLevel.Fatal : options.EffectiveLogLevelOverride ?? LogEventLevel.Information;
        return new LoggerConfiguration()
            .MinimumLevel.Is(LogEventLevel.Verbose)
            .WriteTo.Console(level);
    }
}
