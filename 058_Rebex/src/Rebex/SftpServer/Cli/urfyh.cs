/*
 * Builds the Serilog loggers that a command-line server uses at each stage of its run: an early
 * logger from parsed options, a temporary audit logger, a web logger and the main logger, which
 * writes to main, audit and console sinks. Each builder takes the option's override level or a
 * configured level, lowers the root minimum with Min whenever an optional startup log file needs
 * more detail, then re-raises it per sink with sub-loggers. Before a file sink is added,
 * WriteTestFile proves the target directory can be written to. A JSON configuration file, when
 * given, replaces all of this through RunLoggerFactoryMethod. TestLogMessagesSink keeps emitted
 * events in memory.
 */
using Microsoft.Extensions.Configuration;
using Rebex.SftpServer.Config;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using Serilog.Filters;
using Serilog.Sinks.EventLog;
using Serilog.Sinks.SystemConsole.Themes;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Text;

namespace Rebex.SftpServer.Cli
{
    using Path = System.IO.Path;
    public static class CliLogger
    {
        public const LogEventLevel MinimumFileLogLevel = LogEventLevel.Debug;
        private const LogEventLevel MinimumConsoleLogLevel = LogEventLevel.Information;
        private const string FileLogFormat = "{Timestamp:yyMMdd HH:mm:ss.fff} {Level:u3} {Message}{NewLine}{Exception}";
        private const string AuditPropertyName = "Audit";

        public const string Regular = "Access";

        public const string SerilogInternalLogApp = "Rebex Pritemex SFTP Server";

        public const string RegularLogApplication = "Application";

        static CliLogger()
        {
            // Registered in the static constructor so it is in place before any member of this
            // class runs. The handler only fires after default probing fails.
            AssemblyLoadContext.Default.Resolving += AssemblyLoadContext_Resolving;
        }

        private static Assembly AssemblyLoadContext_Resolving(AssemblyLoadContext context, AssemblyName assemblyName)
        {
            // Looks for "<name>.dll" beside the executing assembly; returning null lets the load
            // fail as it would without this handler.
            var location = Assembly.GetExecutingAssembly().Location;
            var assemblyPath = Path.Combine(Path.GetDirectoryName(location) ?? string.Empty, assemblyName.Name + ".dll");
            return File.Exists(assemblyPath) ? context.LoadFromAssemblyPath(assemblyPath) : null;
        }

        private static void ConfigureStartupLogFile(LoggerConfiguration logConfig, LogFileSetup fileSetup, LogEventLevel minimumLevel)
        {
            Guard.Validate(fileSetup, 10);
            logConfig.WriteTo.Logger(logFile =>
            {
                logFile.MinimumLevel.Is(minimumLevel);
                // AuditTo, unlike WriteTo, makes write failures throw to the caller instead of
                // being swallowed, so a broken startup log file is reported at once.
                logFile.AuditTo.File(fileSetup.ResolvePath(LogPathKind.CurrentSession));
            });
        }

        public static Logger SetupEarlyLog(VerbOptionsBase options)
        {
            var logConfig = new LoggerConfiguration();

            // Min here keeps the startup file at Debug or finer: no override gives Debug, an
            // Information override gives Debug, a Verbose override gives Verbose.
            if (options.StartupLogFileSetup is not null && !options.NoStartupLog)
            {
                ConfigureStartupLogFile(logConfig, options.StartupLogFileSetup, Min(options.EffectiveLogLevelOverride, LogEventLevel.Debug));
            }

            if (options.RunAsService)
            {   // never write to the console, logging to EventLog 
                if (!PlatformInfo.Is(PlatformKind.Unix))
                {
                    // Only an Error-or-worse threshold reaches the event log, and every entry gets
                    // event ID 0 from NullEventIdProvider.
                    logConfig.WriteTo.EventLog(source: SerilogInternalLogApp, manageEventSource: true, restrictedToMinimumLevel: LogEventLevel.Error, eventIdProvider: new NullEventIdProvider());
                }
            }
            else
            {
                // Without an override, restricted output shows only Fatal events, otherwise
                // Warning and above.
                var defaultLevel = options.EffectiveLogLevelOverride ?? (options.OutputRestricted ? LogEventLevel.Fatal : LogEventLevel.Warning);
                // With a startup file the root must pass Debug so that file receives its events,
                // while the console and file sinks below keep defaultLevel through
                // restrictedToMinimumLevel. Example: no override, not restricted, startup file set
                // gives root Debug and sinks Warning.
                logConfig.MinimumLevel.Is(options.StartupLogFileSetup == null ? defaultLevel : Min(options.EffectiveLogLevelOverride, LogEventLevel.Debug));

                if (options.LogLevelOverride != null)
                    logConfig.WriteTo.Sink(new AnsiConsoleSink(null), defaultLevel);

                if (options.LogFileName is not null)
                {
                    // Rolls over at 1 GB per file and keeps at most 31 files.
                    logConfig.WriteTo.File(options.LogFileName,
                        restrictedToMinimumLevel: defaultLevel,
                        fileSizeLimitBytes: 1024 * 1024 * 1024,     // 1 GB
                        retainedFileCountLimit: 31
                        );
                }
            }

            return logConfig.CreateLogger();
        }

        /// <summary>Creates audit logger writing to a new file in the temporary directory.</summary>
        /// <param name="audit">Path of the created audit log file.</param>
        public static Logger SetupAuditLogging(out string audit)
        {
            var logConfig = new LoggerConfiguration();

            // Combines the temp directory with a name built from the namespace name, a random file
            // name and ".txt"; the path is handed back through the out parameter.
            audit = Path.Combine(Path.GetTempPath(), $"{nameof(Rebex)}{Path.GetRandomFileName()}.txt");
            logConfig.AuditTo.File(audit).MinimumLevel.Debug();

            return logConfig.CreateLogger();
        }

        /// <summary>Logger setup based on command line arguments parsed to <paramref name="options"/>.</summary>
        /// <param name="options">Command line arguments the app was started with</param>
        /// <param name="webLoggingSection">Web logging parameters</param>
        /// <param name="allowStartupLog">If <see cref="VerbOptionsBase.StartupLogFileSetup"/> should be used when writing startup information.</param>
        public static Logger SetupAspNetLogger(VerbOptionsBase options, WebLoggingSection webLoggingSection, bool allowStartupLog)
        {
            ArgumentNullException.ThrowIfNull(webLoggingSection);
            ArgumentNullException.ThrowIfNull(options);

            var logConfig = new LoggerConfiguration();
            // Precedence is command-line override, then the web section level, then Warning.
            var minLevel = options.EffectiveLogLevelOverride ?? webLoggingSection.MinLevel ?? LogEventLevel.Warning;
            var effectiveLevel = minLevel;

            if (allowStartupLog && options.StartupLogFileSetup is not null && !options.NoStartupLog)
            {
                ConfigureStartupLogFile(logConfig, options.StartupLogFileSetup, Min(effectiveLevel, LogEventLevel.Debug));

                // The root minimum drops to match the startup file so its events are not filtered
                // out before reaching it; SetOverrides raises each other sink back to minLevel.
                effectiveLevel = Min(effectiveLevel, LogEventLevel.Debug);
            }

            logConfig.MinimumLevel.Is(effectiveLevel);

            // Shared by the web file and console sub-loggers so both apply the same level and the
            // same override for the "Microsoft.Hosting.Lifetime" source; that override is skipped
            // whenever a command-line level is in effect.
            void SetOverrides(LoggerConfiguration subConfig)
            {
                subConfig.MinimumLevel.Is(minLevel);
                var minAspNetLevel = webLoggingSection.AspNetMinLevel;
                if (options.EffectiveLogLevelOverride == null && minAspNetLevel != null)
                    subConfig.MinimumLevel.Override("Microsoft.Hosting.Lifetime", minAspNetLevel.Value);
            }

            // Binds NormalizedLocation to dir and continues only when it is non-empty and not
            // whitespace.
            if (webLoggingSection.NormalizedLocation is var dir and { Length: > 0 } && !string.IsNullOrWhiteSpace(dir))
            {
                // Throws here if the directory cannot be created or written, before the rolling
                // sink is configured.
                WriteTestFile(dir);
                var webFile = LogFileSetup.ForWebLog(dir);
                logConfig.WriteTo.Logger(logFile =>
                {
                    SetOverrides(logFile);

                    logFile.WriteTo.RollingFile(webFile.PathFormat,
                        fileSizeLimitBytes: 1024 * 1024 * 1024,
                        retainedFileCountLimit: 31);
                });
            }

            if (options.RunAsService)
            {   // never use console
            }
            else logConfig.WriteTo.Logger(logToConsole =>
            {
                SetOverrides(logToConsole);
                // Verbose adds no extra filter, so the console shows whatever SetOverrides lets
                // through.
                logToConsole.WriteTo.Console(LogEventLevel.Verbose, outputTemplate: FileLogFormat, theme: SystemConsoleTheme.Colored);
            });

            return logConfig.CreateLogger();
        }

        private static LoggerConfiguration RunLoggerFactoryMethod(string configFile)
        {
            var config = new ConfigurationBuilder()
                .SetBasePath(AppPaths.BaseDirectory)
                .AddJsonFile(configFile)
                .Build();

            var sb = new StringBuilder();

            // Captures Serilog's internal error messages while the configuration is read, since
            // those problems are otherwise not thrown.
            Serilog.Debugging.SelfLog.Enable(message => sb.AppendLine(message));
            var loggerConfig = new LoggerConfiguration();

            try
            {
                // AlwaysScanDllFiles makes Serilog search the DLL files for sinks and enrichers
                // named in the JSON.
                var configReadOptions = new Serilog.Settings.Configuration.ConfigurationReaderOptions(Serilog.Settings.Configuration.ConfigurationAssemblySource.AlwaysScanDllFiles);
                var logConfig = loggerConfig.ReadFrom.Configuration(config, configReadOptions);

                // Any captured self-log message counts as a failure, even if the configuration
                // object was built.
                if (sb.Length > 0)
                    throw ExceptionHelper.Prepare(new Serilog.Debugging.LoggingFailedException("Logger Factory Method failed with error '" + sb.ToString()));

                return logConfig;
            }
            finally
            {
                // Turns self-logging off on every exit path so later internal messages are not
                // appended to this builder.
                Serilog.Debugging.SelfLog.Disable();
            }
        }

        public static void ValidateCustomFactoryMethod(string configFile)
        {
            // Builds the logger only to surface configuration errors, then disposes it so no sink
            // stays open.
            RunLoggerFactoryMethod(configFile).CreateLogger().Dispose();
        }

        /// <summary>
        /// LogEventLevel orders Verbose lowest and Fatal highest, so the minimum is the most
        /// detailed level. LINQ Min throws on an empty array, so callers pass at least one value.
        /// </summary>
        public static LogEventLevel Min(params LogEventLevel[] values)
            => values.Min();

        /// <summary>
        /// A null first level yields y unchanged; otherwise the more detailed of the two.
        /// </summary>
        static LogEventLevel Min(LogEventLevel? x, LogEventLevel y)
            => x is { } xv ? Min(xv, y) : y;

        /// <summary>Logger setup based on command line arguments parsed to <paramref name="options"/>.</summary>
        /// <param name="options">Command line arguments the app was started with</param>
        /// <param name="referenceOptions">Logging options of the server</param>
        /// <param name="allowStartupLog">If <see cref="VerbOptionsBase.StartupLogFileSetup"/> should also be used when logging the startup info.</param>
        public static Logger SetupLogger(VerbOptionsBase options, LogOptionsReference referenceOptions, bool allowStartupLog)
        {
            ArgumentNullException.ThrowIfNull(referenceOptions);
            ArgumentNullException.ThrowIfNull(options);

            // A custom configuration file takes over completely; none of the startup, main, audit
            // or console sinks below are added.
            if (referenceOptions.CustomConfigFile is { } conf)
            {
                return RunLoggerFactoryMethod(conf).CreateLogger();
            }

            var logConfig = new LoggerConfiguration();
            LogEventLevel minLogLevel = options.LogLevelOverride ?? referenceOptions.MainLog.MinLevel;
            // The root passes at least Information. Example: a main level of Warning gives a root
            // of Information, and with a startup log it becomes Debug.
            var secondaryMinLevel = Min(minLogLevel, LogEventLevel.Information);

            if (allowStartupLog && options.StartupLogFileSetup is not null && !options.NoStartupLog)
            {
                secondaryMinLevel = Min(secondaryMinLevel, LogEventLevel.Debug);
                ConfigureStartupLogFile(logConfig, options.StartupLogFileSetup, secondaryMinLevel);
            }

            logConfig.MinimumLevel.Is(secondaryMinLevel);

            var normalizedlocation = referenceOptions.MainLog?.NormalizedLocation;
            if (!string.IsNullOrWhiteSpace(normalizedlocation))
            {
                WriteTestFile(normalizedlocation);
                var mainFile = LogFileSetup.ForMainLog(normalizedlocation);
                logConfig.WriteTo.Logger(logFile =>
                {
                    // Events carrying the Audit property are kept out of the main log; the audit
                    // log below takes only those, so each event goes to one of the two.
                    logFile.Filter.ByExcluding(Matching.WithProperty(AuditPropertyName))
                        .MinimumLevel.Is(minLogLevel)
                        .WriteTo.RollingFile(mainFile.PathFormat,
                            fileSizeLimitBytes: 1024 * 1024 * 1024,
                            retainedFileCountLimit: referenceOptions.MainLog.RetainedFileCountLimit);
                });
            }

            var auditLocation = referenceOptions.AuditLog?.NormalizedLocation;
            if (!string.IsNullOrWhiteSpace(auditLocation))
            {
                WriteTestFile(auditLocation);
                var auditFile = LogFileSetup.ForAuditLog(auditLocation);
                // AuditTo makes audit write failures throw. This sub-logger sets no minimum level
                // of its own, so it receives whatever the root lets through.
                logConfig.AuditTo.Logger(auditLog =>
                {
                    auditLog.Filter.ByIncludingOnly(Matching.WithProperty(AuditPropertyName))
                        .WriteTo.RollingFile(new CustomLogFormatter(), auditFile.PathFormat,
                            fileSizeLimitBytes: 1024 * 1024 * 1024,
                            retainedFileCountLimit: referenceOptions.AuditLog.RetainedFileCountLimit);
                });
            }

            if (options.RunAsService)
            {   // never use console
            }
            else logConfig.WriteTo.Logger(logToConsole =>
            {
                // The console shows minLogLevel, even when the root was lowered for the startup
                // file.
                logToConsole.MinimumLevel.Is(minLogLevel);
                logToConsole.WriteTo.Console(LogEventLevel.Verbose, outputTemplate: FileLogFormat, theme: SystemConsoleTheme.Colored);
            });

            return logConfig.CreateLogger();
        }

        private static void WriteTestFile(string directory)
        {
            if (directory == null)
                throw new ArgumentNullException(nameof(directory));
            if (string.IsNullOrWhiteSpace(directory))
                throw new ArgumentException("Directory path must not be empty.", nameof(directory));

            // CreateDirectory does nothing if the directory already exists.
            Directory.CreateDirectory(directory);
            // A GUID name keeps the probe file from clashing with existing log files.
            var testFile = Path.Combine(directory, Guid.NewGuid().ToString());
            using (File.OpenWrite(testFile))
            {
            }
            // Opening and closing the empty file and then deleting it makes missing write or
            // delete permission throw during setup, not at the first log write.
            File.Delete(testFile);
        }

        private sealed class CustomLogFormatter : Serilog.Formatting.ITextFormatter
        {
            public void Format(LogEvent logEvent, TextWriter output)
            {
                var p = logEvent.Properties;
                // Values are joined with the Windows-only newline and WriteLine then adds the
                // writer's own newline. The dictionary indexer throws if an event lacks any of the
                // five named properties, so audit events must carry Level, ApplicationName,
                // ComponentName, LogEntryType and Message as properties.
                var content = string.Join(SpecialValues.WINDOWS_ONLY_NEWLINE, new object[] { logEvent.Timestamp.ToString("yyMMdd HH:mm:ss.fff"), p["Level"], p["ApplicationName"], p["ComponentName"], p["LogEntryType"], p["Message"] });
                output.WriteLine(content);
            }
        }

        private sealed class NullEventIdProvider : IEventIdProvider
        {
            /// <summary>
            /// Every event gets the same ID.
            /// </summary>
            public ushort ComputeEventId(LogEvent logEvent) => 0;
        }
    }

    public class TestLogMessagesSink : Serilog.Core.ILogEventSink
    {
        /// <summary>
        /// Holds every emitted event in arrival order until the sink is discarded.
        /// </summary>
        private readonly System.Collections.Generic.List<Serilog.Events.LogEvent> logEvents = new();
        /// <summary>Locks concurrent access to the <see cref="logEvents"/> list</summary>
        private readonly object LockOnEventCache = new object();

        public void Emit(LogEvent logEvent)
        {
            // Emit can be called from several threads at once, so each add takes the lock.
            lock (LockOnEventCache)
            {
                logEvents.Add(logEvent);
            }
        }

        public System.Collections.Generic.IReadOnlyList<Serilog.Events.LogEvent> GetCapturedMessages
        {
            get
            {
                lock (LockOnEventCache) 
                    return logEvents.AsReadOnly();
            }
        }

        public override string ToString()
        {
            // Renders each captured message without its timestamp or level and puts one on each
            // line.
            var logContent = GetCapturedMessages.Aggregate(new StringBuilder(), (Func<StringBuilder, Serilog.Events.LogEvent, StringBuilder>)((sb, logEvent) => sb.AppendLine(logEvent.RenderMessage())), (value) => value.ToString());
            return logContent;
        }
    }
}
