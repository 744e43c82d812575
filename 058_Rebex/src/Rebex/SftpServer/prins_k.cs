/*
 * Builds the application's Serilog loggers for several situations: command-line initialisation,
 * the web front end, request authorisation auditing, and the combined application and access
 * logging. Each builder sets the root minimum level to the lowest level any attached sink needs,
 * then lets each sub-logger filter back up to its own level. While a startup log file is enabled,
 * that root level drops to Debug. The access log and the application log share one pipeline and
 * are separated by the Access property. MemoryLogSink is a separate, thread-safe in-memory
 * collector of log events.
 */
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.Config;
using Serilog;
using Serilog.Core;
using Serilog.Debugging;
using Serilog.Events;
using Serilog.Filters;
using Serilog.Sinks.EventLog;
using Serilog.Sinks.SystemConsole.Themes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Reflection;
using Microsoft.Extensions.Configuration;
using Serilog.Formatting;
using System.Runtime.Loader;

namespace Rebex.SftpServer;
using Path = System.IO.Path;

/// <summary>
/// Configures application-wide logging.
/// </summary>
public static class LogOutput
{
    /// <summary>
    /// Floor used for the startup log file. GetLowestEnabled combines it with other levels, so the
    /// root pipeline lets Debug events through whenever that file is written.
    /// </summary>
    public const LogEventLevel EmergencyStartupLogLevel = LogEventLevel.Debug;

    /// <summary>
    /// Floor for the root level in SetUpAuditLogger. The access log can still receive Information
    /// events when the application log is set to a stricter level such as Warning.
    /// </summary>
    private const LogEventLevel DefaultLogLevelOnDestination = LogEventLevel.Information;

    /// <summary>
    /// Prints a timestamp with a two-digit year and milliseconds, then the level as three
    /// upper-case letters, then the message and any exception.
    /// </summary>
    private const string OutputFormat = "{Timestamp:yyMMdd HH:mm:ss.fff} {Level:u3} {Message}{NewLine}{Exception}";

    /// <summary>
    /// Property name that routes events. Events carrying it go only to the access log file, and the
    /// application log file excludes them.
    /// </summary>
    public const string AccessLoggerSource = "Access";
    public const string ApplicationLogEventSource = "Rebex Pritemex SFTP Server";
    public const string LogName = "Application";

    /// <summary>
    /// A static constructor runs once, before any member of LogOutput is used. So the handler is
    /// registered before a JSON configuration asks Serilog to load sink assemblies by name.
    /// </summary>
    static LogOutput()
    {
        // Necessary to allow to load Serilog sink assemblies specified in logger configuration files
        AssemblyLoadContext.Default.Resolving += (context, name) =>
        {
            // app directory
            string assemblyLocation = Assembly.GetExecutingAssembly().Location;
            // An empty directory makes Path.Combine give a bare file name, which is then resolved
            // against the current directory.
            string directory = Path.GetDirectoryName(assemblyLocation) ?? string.Empty;
            var assemblyPath = Path.Combine(directory, name.Name + ".dll");

            if (File.Exists(assemblyPath))
            {
                return context.LoadFromAssemblyPath(assemblyPath);
            }

            // Returning null leaves the assembly unresolved, so the runtime reports the usual load
            // failure.
            return null;
        };
    }

    /// <summary>
    /// Adds a sub-logger that writes to the startup log file at baseLevel. Because it uses AuditTo,
    /// a failed write raises an exception instead of being dropped silently.
    /// </summary>
    private static void ConfigureStartupLogSink(LoggerConfiguration configuration, LogFileSetup setup, LogEventLevel baseLevel)
    {
        // The cleanup call runs before the new file sink is attached.
        StartupLogCleanup.RemoveOldFiles(setup, 10);
        configuration.WriteTo.Logger(auditConfiguration =>
        {
            auditConfiguration.MinimumLevel.Is(baseLevel);
            auditConfiguration.AuditTo.File(setup.GetFilePath(LogFileRole.Startup), outputTemplate: OutputFormat);
        }, LogEventLevel.Verbose);
    }

    /// <summary>
    /// Builds the logger used during command start-up. In service mode, only the startup file and,
    /// outside Unix, the system event log receive events. Otherwise the console and an optional log
    /// file are limited to levelSwitch.
    /// </summary>
    public static Logger SetUpForInit(VerbOptionsBase options)
    {
        var loggerConfiguration = new LoggerConfiguration();
        if (options.StartupLogFileSetup != null && !options.NoStartupLog)
        {
            ConfigureStartupLogSink(loggerConfiguration, options.StartupLogFileSetup,
                GetLowestEnabled(options.EffectiveLogLevelOverride, EmergencyStartupLogLevel));
        }

        if (options.RunAsService)
        {
            // The event log sink exists only on Windows. The runtime check here guards the
            // platform warning that is suppressed below.
            if (!Platform.Is(PlatformKind.Unix))
            {
#pragma warning disable CA1416
                // Only Error and Fatal events reach the event log. The provider gives every entry
                // event ID 0, and manageEventSource lets the sink register the source if it is
                // missing.
                loggerConfiguration.WriteTo.EventLog(ApplicationLogEventSource,
                    machineName: ".", manageEventSource: true,
                    restrictedToMinimumLevel: LogEventLevel.Error, eventIdProvider: new SERV0FixedEventIDProvider());
#pragma warning restore CA1416
            }
        }
        else
        {
            // Example: with no override and restricted output, only Fatal events reach the console
            // and the file. Without restricted output, the limit is Warning.
            var levelSwitch = options.EffectiveLogLevelOverride
                              ?? (options.OutputRestricted ? LogEventLevel.Fatal : LogEventLevel.Warning);
            // With a startup file, the root level drops to the lowest of the override and Debug.
            // For example, no override gives Debug, while the console and file sinks still filter
            // at levelSwitch.
            loggerConfiguration.MinimumLevel.Is(options.StartupLogFileSetup == null
                ? levelSwitch
                : GetLowestEnabled(options.EffectiveLogLevelOverride, EmergencyStartupLogLevel));

            // The console sink is added only when an explicit LogLevelOverride was given, not for
            // other sources of the effective override.
            if (options.LogLevelOverride != null)
            {
                loggerConfiguration.WriteTo
                    .Sink(new CliLogSink(null), levelSwitch);
            }

            if (options.LogFileName != null)
            {
                // Writes are limited to levelSwitch, with a size limit per file and at most 31
                // retained files.
                loggerConfiguration.WriteTo.File(options.LogFileName, outputTemplate: OutputFormat,
                        restrictedToMinimumLevel: levelSwitch,
                        fileSizeLimitBytes: 1073741824, retainedFileCountLimit: 31);
            }
        }

        return loggerConfiguration.CreateLogger();
    }

    /// <summary>
    /// Sets up log auditing for the request authorizer
    /// </summary>
    /// <param name="tempAuditFileName">A temporary file name used when configuring log audit. The method
    /// always creates a file on the designated location. This has to be disposed of later.</param>
    public static Logger EnableRequestAuthAuditing(out string tempAuditFileName)
    {
        var loggerConfiguration = new LoggerConfiguration();

        // A random name in the temp directory avoids collisions between runs. The caller owns the
        // file and must delete it.
        tempAuditFileName = Path.Combine(Path.GetTempPath(), "audit-" + Path.GetRandomFileName() + ".log");

        // AuditTo makes write failures throw, and Debug events and above are recorded.
        loggerConfiguration.AuditTo.File(tempAuditFileName, outputTemplate: OutputFormat)
            .MinimumLevel.Debug();
        return loggerConfiguration.CreateLogger();
    }

    /// <summary>
    /// Creates the web logger.
    /// </summary>
    /// <param name="options">Application options.</param>
    /// <param name="webLoggingSection">Web logging section config.</param>
    /// <param name="enable">Indicates whether to enable the startup log.</param>
    /// <returns>A logger to use in a web app.</returns>
    public static Logger SetUpWebLogger(VerbOptionsBase options, WebLoggingSection webLoggingSection, bool enable)
    {
        ArgumentNullException.ThrowIfNull(webLoggingSection, nameof(webLoggingSection));
        ArgumentNullException.ThrowIfNull(options, nameof(options));

        // Same template as OutputFormat.
        var outputFormat = "{Timestamp:yyMMdd HH:mm:ss.fff} {Level:u3} {Message}{NewLine}{Exception}";

        var configuration = new LoggerConfiguration();

        // Precedence: the command-line override, then the configured minimum, then Warning.
        var logLevel = options.EffectiveLogLevelOverride ?? webLoggingSection.MinLevel ?? LogEventLevel.Warning;

        // Every sub-logger reapplies the web level, so lowering the root level for the startup
        // file does not make the console or web file noisier.
        void ConfigureAspNetOverrides(LoggerConfiguration loggerConfiguration)
        {
            loggerConfiguration.MinimumLevel.Is(logLevel);

            // The separate ASP.NET Core level applies only when no command-line override is in
            // force.
            if (options.EffectiveLogLevelOverride == null && webLoggingSection.AspNetMinLevel is not null)
            {
                loggerConfiguration.MinimumLevel.Override("Microsoft.AspNetCore", webLoggingSection.AspNetMinLevel.Value);
            }
        }

        void ConfigureSinks(LoggerConfiguration c)
        {
            ConfigureAspNetOverrides(c);
            c.WriteTo.Console(theme: SystemConsoleTheme.Colored);
        }

        var minimumLevel = logLevel;
        // Example: a logLevel of Warning with the startup log enabled makes the root and startup
        // sink use Debug, while the web and console sinks keep Warning.
        if (enable && options.StartupLogFileSetup != null && !options.NoStartupLog)
        {
            ConfigureStartupLogSink(configuration, options.StartupLogFileSetup,
                GetLowestEnabled(minimumLevel, EmergencyStartupLogLevel));
            minimumLevel = GetLowestEnabled(minimumLevel, EmergencyStartupLogLevel);
        }

        configuration.MinimumLevel.Is(minimumLevel);

        var webLogLocation = webLoggingSection.NormalizedLocation;
        if (!string.IsNullOrWhiteSpace(webLogLocation))
        {
            // Checks that the directory can be created and written to before the sink is
            // configured, so a bad location fails here with an exception.
            EnsureDisposablePathExists(webLogLocation);
            var webLogSetup = LogFileSetup.ForWebLog(webLogLocation);

            void ConfigureWebSink(LoggerConfiguration audit)
            {
                ConfigureAspNetOverrides(audit);
                audit.WriteTo.RollingFile(webLogSetup.FilePath,
                    outputTemplate: outputFormat, fileSizeLimitBytes: 1073741824 /* 2Gi/2 */,
                    retainedFileCountLimit: 31);
            }

            configuration.WriteTo.Logger(ConfigureWebSink, LogEventLevel.Verbose);
        }

        // A service has no console, so the console sink is skipped.
        if (!options.RunAsService)
        {
            configuration.WriteTo.Logger(ConfigureSinks, LogEventLevel.Verbose);
        }

        return configuration.CreateLogger();
    }

    /// <summary>
    /// Reads a JSON logger configuration, with relative paths resolved against the application data
    /// directory.
    /// </summary>
    private static LoggerConfiguration MakeLogConfigFromFile(string path)
    {
        var configurationFileName = path;
        var configuration = new ConfigurationBuilder()
            .SetBasePath(global::Rebex.SftpServer.Environment.ApplicationDataPath)
            .AddJsonFile(configurationFileName).Build();

        // SelfLog has no context overload
        var errorWhileParsing = new StringBuilder();
        // SelfLog is process-wide, so errors that Serilog reports while reading the configuration
        // are collected into this buffer.
        SelfLog.Enable(error => errorWhileParsing.AppendLine(error));

        var loggerConfiguration = new LoggerConfiguration();
        // For mysterious reasons SelfLog does not produce any output in classic exe with
        // .NET Core 3.1 in the default configuration (isStandalone = false).
        var readerOptions = new Serilog.Settings.Configuration.ConfigurationReaderOptions(
            Serilog.Settings.Configuration.ConfigurationAssemblySource.AlwaysScanDllFiles);
        try
        {
            var configuredLoggerConfiguration =
                loggerConfiguration.ReadFrom.Configuration(configuration, readerOptions: readerOptions);
            // Any reported error, even one Serilog would otherwise tolerate, turns the whole
            // configuration into a failure.
            if (errorWhileParsing.Length > 0)
            {
                var errors = errorWhileParsing.ToString();
                throw ExceptionMarker.Mark(new LoggingFailedException($"Logger configuration failed with error(s): {errors}"));
            }

            return configuredLoggerConfiguration;
        }
        finally
        {
            // Disabling SelfLog in finally keeps the global hook from outliving this call, whether
            // parsing succeeded or threw.
            SelfLog.Disable();
        }
    }

    public static void ConfigTest(string loggerConfig)
    {
        // Validates a configuration file by building a logger and disposing it at once. Errors
        // surface as exceptions from MakeLogConfigFromFile.
        MakeLogConfigFromFile(loggerConfig).CreateLogger().Dispose();
    }

    /// <summary>
    /// LogEventLevel values rise from Verbose to Fatal, so the minimum is the most detailed level.
    /// For example, Warning and Debug give Debug. An empty array makes Min throw.
    /// </summary>
    public static LogEventLevel GetLowestEnabled(params LogEventLevel[] levels) => levels.Min();

    private static LogEventLevel GetLowestEnabled(LogEventLevel? firstLevel, LogEventLevel otherLevel)
    {
        // A null first level means no override, so otherLevel alone is used. For example, null and
        // Debug give Debug, and Information and Debug give Debug.
        return firstLevel == null ? otherLevel : GetLowestEnabled(new[] { firstLevel.Value, otherLevel });
    }

    public static Logger SetUpAuditLogger(VerbOptionsBase options, AuditLoggingSection accessLoggingSection,
        bool enableExtendedLog)
    {
        ArgumentNullException.ThrowIfNull(accessLoggingSection, nameof(accessLoggingSection));
        ArgumentNullException.ThrowIfNull(options, nameof(options));

        // A configured logger file replaces every setting below, including the console and the
        // startup log.
        if (accessLoggingSection.NonConsoleLogger != null)
        {
            return MakeLogConfigFromFile(accessLoggingSection.NonConsoleLogger).CreateLogger();
        }

        var loggerConfiguration = new LoggerConfiguration();
        // The command-line override takes precedence over the configured application log level.
        var minLogLevel = options.LogLevelOverride ?? accessLoggingSection.ApplicationLog.MinLogLevel;

        void ConfigureConsoleSink(LoggerConfiguration c)
        {
            c.MinimumLevel.Is(minLogLevel);
            c.WriteTo.Console(theme: SystemConsoleTheme.Colored);
        }

        // Example: an application level of Warning gives a root level of Information. The
        // application file and console sinks then filter back to Warning.
        var logLevel = GetLowestEnabled(minLogLevel, DefaultLogLevelOnDestination);

        if (enableExtendedLog && options.StartupLogFileSetup != null && !options.NoStartupLog)
        {
            logLevel = GetLowestEnabled(logLevel, EmergencyStartupLogLevel);
            ConfigureStartupLogSink(loggerConfiguration, options.StartupLogFileSetup, logLevel);
        }

        loggerConfiguration.MinimumLevel.Is(logLevel);

        // A blank location disables the application log file.
        var applicationLogLocation = accessLoggingSection.ApplicationLog?.NormalizedLocation;
        if (!string.IsNullOrWhiteSpace(applicationLogLocation))
        {
            EnsureDisposablePathExists(applicationLogLocation);
            var applicationLogSetup = LogFileSetup.ForApplicationLog(applicationLogLocation);

            void ConfigureApplicationLogSink(LoggerConfiguration audit)
            {
                // Log messages that target the access log are left to the access log sink.
                audit.Filter.ByExcluding(Matching.WithProperty(AccessLoggerSource))
                    .MinimumLevel.Is(minLogLevel)
                    .WriteTo.RollingFile(applicationLogSetup.FilePath,
                        outputTemplate: OutputFormat, fileSizeLimitBytes: 1073741824 /* 2 Gi/2*/,
                        retainedFileCountLimit: accessLoggingSection.ApplicationLog.LogRetention);
            }

            loggerConfiguration.WriteTo.Logger(ConfigureApplicationLogSink, LogEventLevel.Verbose);
        }

        // Writes the log entries targeted at the sink to a file
        var transferLogLocation = accessLoggingSection.AccessLog?.NormalizedLocation;
        if (!string.IsNullOrWhiteSpace(transferLogLocation))
        {
            // The access log file takes only events that carry the Access property. It is attached
            // with AuditTo, so failed writes throw to the caller.
            EnsureDisposablePathExists(transferLogLocation);
            var transferLogSetup = LogFileSetup.ForAccessLog(transferLogLocation);

            void WriteAuditLogLocation(LoggerConfiguration audit)
            {
                audit.Filter.ByIncludingOnly(Matching.WithProperty(AccessLoggerSource))
                    .WriteTo.RollingFile(new TransferLogFormatter(),
                        transferLogSetup.FilePath,
                        fileSizeLimitBytes: 1073741824,
                        retainedFileCountLimit: accessLoggingSection.AccessLog.LogRetention);
            }

            loggerConfiguration.AuditTo.Logger(WriteAuditLogLocation, LogEventLevel.Verbose);
        }

        // The console sub-logger has no property filter, so it also shows access events at or
        // above minLogLevel.
        if (!options.RunAsService)
        {
            loggerConfiguration.WriteTo.Logger(ConfigureConsoleSink, LogEventLevel.Verbose);
        }

        return loggerConfiguration.CreateLogger();
    }

    /// <summary>
    /// Creates the directory and then creates and deletes an empty GUID-named file in it. Missing
    /// permissions therefore surface as an exception while the logger is being built.
    /// </summary>
    private static void EnsureDisposablePathExists(string? subdirectory)
    {
        if (subdirectory == null)
        {
            throw new ArgumentNullException(nameof(subdirectory));
        }

        if (string.IsNullOrWhiteSpace(subdirectory))
        {
            throw new ArgumentException("empty", nameof(subdirectory));
        }

        Directory.CreateDirectory(subdirectory);
        var tempFilePath = Path.Combine(subdirectory, Guid.NewGuid().ToString());

        using (var _ = File.OpenWrite(tempFilePath))
        {
        }

        File.Delete(tempFilePath);
    }

    /// <summary>
    /// Writes one semicolon-separated line per access event: a timestamp, then five properties that
    /// every event is expected to carry, reached through the dictionary indexer.
    /// </summary>
    private class TransferLogFormatter : ITextFormatter
    {
        public void Format(LogEvent logEvent, TextWriter output)
        {
            var propertyDict = logEvent.Properties;
            var logValues = new object[]
            {
                logEvent.Timestamp.ToString("yyMMdd HH:mm:ss.fff"),
                propertyDict["LogEntryType"], propertyDict["TransferId"],
                propertyDict["RemoteEndPoint"], propertyDict["Path"], propertyDict["Status"]
            };
            // Each property value is converted to text through its ToString method.
            var logMessage = string.Join(";", logValues);
            output.WriteLine(logMessage);
        }
    }

    /// <summary>
    /// Gives every event-log entry the same ID, whatever the event.
    /// </summary>
    private class SERV0FixedEventIDProvider : IEventIdProvider
    {
        public ushort ComputeEventId(LogEvent logEvent)
        {
            return 0;
        }
    }
}

/// <summary>
/// Keeps every emitted event in a list. Emit and the Events getter take the same lock, so sinks on
/// different threads can add events concurrently.
/// </summary>
public class MemoryLogSink : ILogEventSink
{
    public void Emit(LogEvent logEvent)
    {
        lock (syncRoot)
        {
            events.Add(logEvent);
        }
    }

    public IReadOnlyList<LogEvent> Events
    {
        get
        {
            lock (syncRoot)
            {
                // AsReadOnly wraps the existing list in a read-only view rather than copying it.
                return events.AsReadOnly();
            }
        }
    }
    
    public override string ToString()
    {
        // Renders only each message, one per line, without a timestamp, level or exception.
        var sb = Events.Aggregate(new StringBuilder(), (s, e) => s.AppendLine(e.RenderMessage()));

        return sb.ToString();
    }

    /// <summary>
    /// Filled by Emit. It only grows and is never cleared.
    /// </summary>
    private readonly List<LogEvent> events = new List<LogEvent>();
    /// <summary>
    /// A private lock object, so outside code cannot lock on the same instance.
    /// </summary>
    private readonly object syncRoot = new object();
}
