/*
 * Builds Serilog loggers for the server's startup, test, web and server phases from command-line
 * options and settings objects. Each builder sets a root minimum level, then attaches sub-loggers
 * that each apply their own stricter minimum. The root minimum therefore has to be the most
 * verbose level any sub-logger needs, because a sub-logger only sees events that pass the root.
 * The server logger is either read from a JSON configuration file or assembled from settings,
 * where the Access property splits events between a server log file and an access log file. A
 * static constructor adds a handler that resolves assemblies from the executable's directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Loader;
using System.Text;
using Microsoft.Extensions.Configuration;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.Config;
using Serilog;
using Serilog.Core;
using Serilog.Debugging;
using Serilog.Events;
using Serilog.Formatting;
using Serilog.Settings.Configuration;
using Serilog.Sinks.EventLog;
using Serilog.Sinks.SystemConsole.Themes;

namespace przdo;

public static class LoggingSetup
{
    /// <summary>
    /// Debug is the level the startup log records, unless the override is more verbose;
    /// MinLevelOrDefault picks the more verbose of the two.
    /// </summary>
    public const Serilog.Events.LogEventLevel StartupLogLevel = LogEventLevel.Debug;
    private const Serilog.Events.LogEventLevel DefaultLogLevel = LogEventLevel.Information;
    private const string ConsoleOutputTemplate = "{Timestamp:yyMMdd HH:mm:ss.fff} {Level:u3} {Message}{NewLine}{Exception}";
    /// <summary>
    /// An event carrying a property with this name goes only to the access log. The server log
    /// sub-logger filters it out.
    /// </summary>
    public const string AccessPropertyName = "Access";
    public const string EventLogSource = "Rebex Pritemex SFTP Server";
    public const string EventLogName = "Application";
    private const string AspNetLogSource = "ASPNET_LOG_SOURCE";

    static LoggingSetup()
    {
        // This handler runs only when the default load context cannot find an assembly. It looks
        // for "<name>.dll" next to the executing assembly and returns null when no such file
        // exists, so resolution still fails normally.
        AssemblyLoadContext.Default.Resolving += (context, name) =>
        {
            var executableDir = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) ?? string.Empty;
            var assemblyFileName = Path.Combine(executableDir, name.Name + ".dll");
            return File.Exists(assemblyFileName) ? context.LoadFromAssemblyPath(assemblyFileName) : null;
        };
    }

    private static void AddStartupLog(LoggerConfiguration configuration, jtohd logFileSetup, LogEventLevel level)
    {
        pyrmj.dtycu(logFileSetup, 10);
        // The startup file is written through AuditTo, so a failure to write it throws to the
        // caller instead of being swallowed the way a WriteTo sink failure is.
        configuration.WriteTo.Logger(
            startupConfiguration =>
            {
                startupConfiguration.MinimumLevel.Is(level);
                startupConfiguration.AuditTo.File(logFileSetup.oypdp(nbpvv.hkjll), LogEventLevel.Verbose);
            });
    }

    public static Logger CreateStartupLogger(VerbOptionsBase options)
    {
        var pLoggerConfiguration = new LoggerConfiguration();

        if (options.StartupLogFileSetup != null && !options.NoStartupLog)
        {
            AddStartupLog(pLoggerConfiguration, options.StartupLogFileSetup, MinLevelOrDefault(options.EffectiveLogLevelOverride, StartupLogLevel));
            // The root minimum must match the startup sink's level or Debug events would be
            // dropped before reaching it. For example, with an override of Warning,
            // MinLevelOrDefault(Warning, Debug) gives Debug.
            pLoggerConfiguration.MinimumLevel.Is(MinLevelOrDefault(options.EffectiveLogLevelOverride, StartupLogLevel));
        }

        if (options.RunAsService)
        {
            if (!lqzik.hxftf(cqbrv.mkall))
            {
                // When running as a service, only Error and Fatal go to the event log.
                // manageEventSource lets the sink register the source if it is missing, and
                // ZeroEventIdProvider gives every entry event id 0.
                pLoggerConfiguration.WriteTo.EventLog(
                    "Rebex Pritemex SFTP Server",
                    manageEventSource: true,
                    restrictedToMinimumLevel: LogEventLevel.Error,
                    eventIdProvider: new ZeroEventIdProvider());
            }
        }
        else
        {
            // Without an override, restricted output keeps only Fatal and normal output keeps
            // Warning and above. An override replaces both.
            var pLogEventLevel = options.EffectiveLogLevelOverride ?? (options.OutputRestricted ? LogEventLevel.Fatal : LogEventLevel.Warning);

            // When a startup log exists, the root stays at the startup level so that sink keeps
            // its Debug events. The console and file sinks below restrict themselves to
            // pLogEventLevel instead.
            pLoggerConfiguration.MinimumLevel.Is(options.StartupLogFileSetup == null ? pLogEventLevel : MinLevelOrDefault(options.EffectiveLogLevelOverride, StartupLogLevel));

            if (options.LogLevelOverride != null)
            {
                // The level is restricted on the sink itself, so the root minimum set earlier
                // is kept.
                pLoggerConfiguration.WriteTo.Sink(new yjfla(null!), pLogEventLevel);
            }

            if (options.LogFileName != null)
            {
                // With daily rolling, Serilog adds the date to the file name, so each day gets its
                // own file.
                pLoggerConfiguration.WriteTo.File(options.LogFileName, restrictedToMinimumLevel: pLogEventLevel, rollingInterval: RollingInterval.Day);
            }
        }

        return pLoggerConfiguration.CreateLogger();
    }

    public static Logger CreateTestLogger(out string logFilePath)
    {
        var pLoggerConfiguration = new LoggerConfiguration();
        // The random component keeps concurrent or repeated test runs from sharing a file. The
        // path is returned through the out parameter so callers can read the log.
        var text = Path.Combine(Path.GetTempPath(), "rebex-pritemex-sftpserver-" + Path.GetRandomFileName() + ".test.log");
        logFilePath = text;
        // Sink failures throw here because AuditTo is used. The root minimum of Debug drops
        // Verbose events even though the sink accepts Verbose.
        pLoggerConfiguration.AuditTo.File(logFilePath, LogEventLevel.Verbose).MinimumLevel.Debug();
        return pLoggerConfiguration.CreateLogger();
    }

    public static Logger CreateWebLogger(VerbOptionsBase options, WebLoggingSection section, bool includeStartupLog)
    {
        ArgumentNullException.ThrowIfNull(section, "CRETCMD:7");
        ArgumentNullException.ThrowIfNull(options, "CRETCMD:6");
        var pLoggerConfiguration = new LoggerConfiguration();
        // The level comes from the command-line override first, then the section's MinLevel, then
        // Warning.
        var webLevel = options.EffectiveLogLevelOverride ?? section.MinLevel ?? LogEventLevel.Warning;
        var minimumLevel = webLevel;

        if (includeStartupLog && options.StartupLogFileSetup != null && !options.NoStartupLog)
        {
            // The root is lowered to Debug for the startup log. For example, a webLevel of Warning
            // becomes a root of Debug, while webLevel itself stays Warning for the other sinks.
            minimumLevel = MinLevel(minimumLevel, LogEventLevel.Debug);
            AddStartupLog(pLoggerConfiguration, options.StartupLogFileSetup, minimumLevel);
        }

        pLoggerConfiguration.MinimumLevel.Is(minimumLevel);
        var location = section.NormalizedLocation;

        if (!string.IsNullOrWhiteSpace(location))
        {
            // Checking writability here makes a bad location raise an exception during setup.
            EnsureDirectoryWritable(location);
            var logFileSetup = jtohd.kmwtk(location);

            pLoggerConfiguration.WriteTo.Logger(
                fileConfiguration =>
                {
                    // Reapplying webLevel inside the sub-logger stops the Debug events let through
                    // for the startup log from reaching this file.
                    ApplyWebMinimumLevel(fileConfiguration, options, section, webLevel);
                    // 1L << 30 is 1,073,741,824 bytes per file. Daily rolling and the section's
                    // MaxFileCount bound how many files are kept.
                    fileConfiguration.WriteTo.File(logFileSetup.whqyg, restrictedToMinimumLevel: LogEventLevel.Verbose, fileSizeLimitBytes: 1L << 30, rollingInterval: RollingInterval.Day, retainedFileCountLimit: section.MaxFileCount);
                });
        }

        if (!options.RunAsService)
        {
            pLoggerConfiguration.WriteTo.Logger(
                consoleConfiguration =>
                {
                    ApplyWebMinimumLevel(consoleConfiguration, options, section, webLevel);
                    consoleConfiguration.WriteTo.Console(restrictedToMinimumLevel: LogEventLevel.Verbose, outputTemplate: "{Timestamp:yyMMdd HH:mm:ss.fff} {Level:u3} {Message}{NewLine}{Exception}", theme: SystemConsoleTheme.Colored);
                });
        }

        return pLoggerConfiguration.CreateLogger();
    }

    private static void ApplyWebMinimumLevel(LoggerConfiguration configuration, VerbOptionsBase options, WebLoggingSection section, LogEventLevel level)
    {
        configuration.MinimumLevel.Is(level);

        // The per-source level from AspNetMinLevel applies only when no command-line override is
        // in effect, so an override sets one level for every source.
        if (options.EffectiveLogLevelOverride == null && section.AspNetMinLevel != null)
        {
            configuration.MinimumLevel.Override(AspNetLogSource, section.AspNetMinLevel.Value);
        }
    }

    private static LoggerConfiguration ReadConfigurationFile(string fileName)
    {
        // The file name is resolved against bbxgh.jwxfv. AddJsonFile without the optional flag
        // makes Build throw if the file is missing.
        var configurationRoot = new ConfigurationBuilder()
            .SetBasePath(bbxgh.jwxfv)
            .AddJsonFile(fileName)
            .Build();

        var stringBuilder = new StringBuilder();
        // SelfLog is process-wide. While it is enabled, Serilog's internal error messages produced
        // by reading the configuration are collected into the builder.
        SelfLog.Enable(message => stringBuilder.AppendLine(message));

        try
        {
            // AlwaysScanDllFiles makes Serilog search DLL files for the sink and enricher
            // assemblies that the configuration names.
            var configurationReaderOptions = new ConfigurationReaderOptions(ConfigurationAssemblySource.AlwaysScanDllFiles);
            var result = new LoggerConfiguration().ReadFrom.Configuration(configurationRoot, configurationReaderOptions);

            // Any self-log output at all is treated as a configuration error and is thrown as a
            // LoggingFailedException passed through jsbob.cdalg.
            if (stringBuilder.Length > 0)
            {
                var errors = stringBuilder.ToString();
                throw jsbob.cdalg(new LoggingFailedException("Error in SerilogEx configuration file: " + errors));
            }

            return result;
        }
        finally
        {
            // Disabling SelfLog in finally stops later Serilog diagnostics from being appended to
            // this builder, whether reading succeeded or threw.
            SelfLog.Disable();
        }
    }

    public static void ValidateConfigurationFile(string fileName)
    {
        // Creating and disposing the logger also surfaces errors that occur only when sinks are
        // constructed.
        ReadConfigurationFile(fileName).CreateLogger().Dispose();
    }

    /// <summary>
    /// Lower enum values are more verbose, so the minimum is the most verbose level.
    /// MinLevel(Warning, Debug) returns Debug. An empty array makes Enumerable.Min throw
    /// InvalidOperationException.
    /// </summary>
    public static Serilog.Events.LogEventLevel MinLevel(params Serilog.Events.LogEventLevel[] levels) => levels.Min();

    /// <summary>
    /// If level is null, defaultLevel is returned. Otherwise the more verbose of the two is
    /// returned, so Verbose with a default of Debug gives Verbose.
    /// </summary>
    private static Serilog.Events.LogEventLevel MinLevelOrDefault(Serilog.Events.LogEventLevel? level, Serilog.Events.LogEventLevel defaultLevel) => level != null ? MinLevel(level.Value, defaultLevel) : defaultLevel;

    public static Logger CreateServerLogger(VerbOptionsBase options, rtooc settings, bool includeStartupLog)
    {
        ArgumentNullException.ThrowIfNull(settings, "CRETCMD:8");
        ArgumentNullException.ThrowIfNull(options, "CRETCMD:6");

        // When a configuration file is named, it defines the whole logger, and options and
        // includeStartupLog are not used.
        if (settings.dhqdp != null)
        {
            return ReadConfigurationFile(settings.dhqdp).CreateLogger();
        }

        var pLoggerConfiguration = new LoggerConfiguration();
        var serverLevel = options.LogLevelOverride ?? settings.ztfnv.qknvd;
        // The root is at least as verbose as Information. For example, a serverLevel of Warning
        // still gives a root of Information, so Information-level access events reach the access
        // sub-logger, which sets no minimum of its own.
        var minimumLevel = MinLevel(serverLevel, DefaultLogLevel);

        if (includeStartupLog && options.StartupLogFileSetup != null && !options.NoStartupLog)
        {
            minimumLevel = MinLevel(minimumLevel, LogEventLevel.Debug);
            AddStartupLog(pLoggerConfiguration, options.StartupLogFileSetup, minimumLevel);
        }

        pLoggerConfiguration.MinimumLevel.Is(minimumLevel);

        var serverLogLocation = settings.ztfnv?.qbysw;

        if (!string.IsNullOrWhiteSpace(serverLogLocation))
        {
            EnsureDirectoryWritable(serverLogLocation);
            var serverLogFileSetup = jtohd.xiaht(serverLogLocation);

            pLoggerConfiguration.WriteTo.Logger(
                serverConfiguration =>
                {
                    // Access events are excluded here and are written only by the access
                    // sub-logger below.
                    serverConfiguration.Filter.ByExcluding(Serilog.Filters.Matching.WithProperty(AccessPropertyName));
                    serverConfiguration.MinimumLevel.Is(serverLevel)
                        .WriteTo.File(serverLogFileSetup.whqyg, restrictedToMinimumLevel: LogEventLevel.Verbose,
                            fileSizeLimitBytes: 1L << 30, rollingInterval: RollingInterval.Day, retainedFileCountLimit: settings.ztfnv.ikmkv);
                });
        }

        var accessLogLocation = settings.wuapq?.qbysw;

        if (!string.IsNullOrWhiteSpace(accessLogLocation))
        {
            EnsureDirectoryWritable(accessLogLocation);
            var accessLogFileSetup = jtohd.wfsvl(accessLogLocation);

            // AuditTo makes a failure to write the access log throw to the code that emits the
            // event.
            pLoggerConfiguration.AuditTo.Logger(
                accessConfiguration =>
                {
                    accessConfiguration.Filter.ByIncludingOnly(Serilog.Filters.Matching.WithProperty(AccessPropertyName));
                    var formatter = new AccessLogFormatter();
                    accessConfiguration.WriteTo.File(formatter, accessLogFileSetup.whqyg, restrictedToMinimumLevel: LogEventLevel.Verbose, fileSizeLimitBytes: 1L << 30, rollingInterval: RollingInterval.Day, retainedFileCountLimit: settings.wuapq.ikmkv);
                });
        }

        if (!options.RunAsService)
        {
            pLoggerConfiguration.WriteTo.Logger(
                consoleConfiguration =>
                {
                    // The console follows serverLevel, not the root, so Debug events let through
                    // for the startup log are not printed.
                    consoleConfiguration.MinimumLevel.Is(serverLevel);
                    consoleConfiguration.WriteTo.Console(restrictedToMinimumLevel: LogEventLevel.Verbose, outputTemplate: "{Timestamp:yyMMdd HH:mm:ss.fff} {Level:u3} {Message}{NewLine}{Exception}", theme: SystemConsoleTheme.Colored);
                });
        }

        return pLoggerConfiguration.CreateLogger();
    }

    private static void EnsureDirectoryWritable(string? path)
    {
        if (path == null)
        {
            throw new ArgumentNullException("path");
        }

        if (string.IsNullOrWhiteSpace(path))
        {
            throw new ArgumentException("CRETCMD:46", "path");
        }

        // CreateDirectory does nothing if the directory exists. Creating and deleting a file with
        // a GUID name proves that files can actually be written there.
        Directory.CreateDirectory(path);
        var testFilePath = Path.Combine(path, Guid.NewGuid().ToString());
        using (File.OpenWrite(testFilePath))
        {
        }

        File.Delete(testFilePath);
    }

    /// <summary>
    /// Writes each access event as one tab-separated line: timestamp, Host, Identity, SessionID,
    /// Tag and Message. Indexing throws KeyNotFoundException if any of these properties is missing
    /// from the event.
    /// </summary>
    private class AccessLogFormatter : ITextFormatter
    {
        public void Format(LogEvent logEvent, TextWriter output)
        {
            var dictionary = logEvent.Properties;
            output.WriteLine(string.Join("\t", logEvent.Timestamp.ToString("yyMMdd HH:mm:ss.fff"), dictionary["Host"], dictionary["Identity"], dictionary["SessionID"], dictionary["Tag"], dictionary["Message"]));
        }
    }

    private class ZeroEventIdProvider : IEventIdProvider
    {
        public ushort ComputeEventId(LogEvent logEvent) => 0;
    }
}
