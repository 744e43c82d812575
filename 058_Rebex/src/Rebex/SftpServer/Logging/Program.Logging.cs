/*
 * Builds the Serilog loggers for the SFTP server's command-line, service, web and performance
 * modes, choosing sinks and minimum levels from the parsed verb options and configuration
 * sections. Each builder starts a fresh LoggerConfiguration, adds file, console, event-log or
 * nested sub-logger sinks, lets options implementing IStartupLogging append their own sink, and
 * returns the created Logger. Directory targets are created and probed with a throwaway file
 * before any sink is attached, so unwritable locations fail at startup. RunWebMode splits events
 * by the presence of an EventType property: plain server-log lines go to one rolling file and
 * audit events to another.
 */
using LogLevel = Serilog.Events.LogEventLevel;
using Microsoft.Extensions.Configuration;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.Config;
using Serilog;
using Serilog.Core;
using Serilog.Debugging;
using Serilog.Formatting;
using Serilog.Events;
using Serilog.Filters;
using Serilog.Settings.Configuration;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Loader;
using System.Text;
using System.Text.Json;
using YamlDotNet.Serialization;

namespace Rebex.SftpServer.Logging
{
    using Path = System.IO.Path;
    public static class Program
    {
        static Program()
        {
            // When the default load context can't resolve an assembly, this looks for Name.dll
            // beside the executing assembly; returning null lets resolution fail as usual.
            AssemblyLoadContext.Default.Resolving += (context, assemblyName) =>
            {
                var assemblyPath = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) ?? string.Empty,
                    $"{assemblyName.Name}.dll");
                return File.Exists(assemblyPath) ? context.LoadFromAssemblyPath(assemblyPath) : null;
            };
        }

        /// <summary>
        /// Despite its name, this writes one space-separated text line per event: the timestamp,
        /// then the SourceIp, TargetIp, Transport, EventType and Msg properties in that order.
        /// </summary>
        private class JsonFormatter : ITextFormatter
        {
            public void Format(LogEvent logEvent, TextWriter output)
            {
                var properties = logEvent.Properties;
                // The property indexer throws for a missing key, so every event reaching this
                // formatter must carry all five properties, not just the EventType the audit
                // filter checks.
                var formatted = string.Join(" ",
                    logEvent.Timestamp.ToString("yy-MM-dd HH:mm:ss.fff"),
                    properties["SourceIp"],
                    properties["TargetIp"],
                    properties["Transport"],
                    properties["EventType"],
                    properties["Msg"]);
                output.WriteLine(formatted);
            }
        }

        private const string OutputTemplate = "{Timestamp:yyMMdd HH:mm:ss.fff} {Level:u3} {Message}{NewLine}{Exception}";

        public const int ClientReadBufferSize = 0x8000;

        public const string AccessLogTypeName = "Access";

        public const string EventLogName = "Rebex Pritemex SFTP Server";

        public const string WindowsEventLogName = "Application";

        /// <summary>
        /// Precedence is explicit override, then Verbose, then OutputRestricted, then Warning; for
        /// example, with no override, Verbose false and OutputRestricted true, the result is Fatal,
        /// and Verbose true wins over OutputRestricted.
        /// </summary>
        private static LogEventLevel CalculateLogLevel(VerbOptionsBase parameters) =>
            parameters.LogLevelOverride ??
            (parameters.Verbose ? LogEventLevel.Debug :
                parameters.OutputRestricted ? LogEventLevel.Fatal :
                    LogEventLevel.Warning);

        public static Logger AddStandardLoggers(VerbOptionsBase parameters)
        {
            var loggerConfig = new LoggerConfiguration();

            if (parameters is IStartupLogging startupLogging)
            {
                startupLogging.AppendStartupLogger(loggerConfig);
            }

            // In service mode no minimum level or file sink is configured; on Windows only Error
            // and above reach the event log, and on Unix only a startup logger, if any, receives
            // events.
            if (parameters.RunAsService)
            {
                if (!SharedFunctions.IsRunningOn(HostPlatform.Unix))
                {
                    loggerConfig
                        .WriteTo.EventLog(
                            source: EventLogName,
                            manageEventSource: true,
                            restrictedToMinimumLevel: LogEventLevel.Error,
                            outputTemplate: OutputTemplate,
                            eventIdProvider: new EventIdProvider());
                }
            }
            else
            {
                var minimumLevel = CalculateLogLevel(parameters);
                loggerConfig.MinimumLevel.Is(minimumLevel);

                if (parameters.LogLevelOverride != null)
                {
                    // Restricting to Verbose means this sink gets every event the root minimum
                    // lets through.
                    loggerConfig.WriteTo.Sink(new OverrideLevelSink(null), LogEventLevel.Verbose);
                }

                if (parameters.LogFileName != null)
                {
                    // Rolls at 1073741824 bytes (1 GiB) per file and keeps at most 31 files.
                    loggerConfig.WriteTo.File(
                        parameters.LogFileName,
                        outputTemplate: OutputTemplate,
                        fileSizeLimitBytes: 1073741824,
                        retainedFileCountLimit: 31);
                }
            }

            return loggerConfig.CreateLogger();
        }

        public static Logger CreatePerformanceLogger(out string auditLogPath)
        {
            var tempLoggerConfig = new LoggerConfiguration();
            // A random file name under the temp directory keeps concurrent runs from sharing a
            // log; the path is handed back through the out parameter so the caller can find the
            // file.
            var tempAuditLogPath = Path.Combine(Path.GetTempPath(), "performance_" + Path.GetRandomFileName() + ".log");
            // AuditTo makes write failures throw to the logging caller instead of being swallowed.
            tempLoggerConfig.AuditTo.File(
                tempAuditLogPath,
                outputTemplate: OutputTemplate).MinimumLevel.Debug();
            auditLogPath = tempAuditLogPath;
            return tempLoggerConfig.CreateLogger();
        }

        public static Logger AddWebLoggingLoggers(VerbOptionsBase parameters, WebLoggingSection config)
        {
            if (config == null)
                throw new ArgumentNullException(nameof(config));

            // An explicit level override replaces both configured levels; otherwise the general
            // level and the Microsoft.AspNetCore namespace level each default to Warning.
            void ApplyAspNetSettings(LoggerConfiguration lc)
            {
                if (parameters.LogLevelOverride.HasValue)
                {
                    lc.MinimumLevel.Is(parameters.LogLevelOverride.Value);
                }
                else
                {
                    lc.MinimumLevel.Is(config.MinLevel ?? LogEventLevel.Warning);
                    lc.MinimumLevel.Override("Microsoft.AspNetCore", config.AspNetMinLevel ?? LogEventLevel.Warning);
                }
            }

            void ApplyStdout(LoggerConfiguration lc)
            {
                ApplyAspNetSettings(lc);
                lc.WriteTo.Console(theme: Serilog.Sinks.SystemConsole.Themes.SystemConsoleTheme.Colored);
            }

            var loggerConfig = new LoggerConfiguration();

            if (config.NormalizedLocation != null && !string.IsNullOrWhiteSpace(config.NormalizedLocation))
            {
                var logDirectory = config.NormalizedLocation;
                // Probing first makes a missing or unwritable directory throw here, before any
                // sink is created.
                EnsureAccessWriteToDirectory(logDirectory);

                var httpLogPath = LogFilePath.ForWebLog(logDirectory);

                loggerConfig.WriteTo.Logger(lc =>
                {
                    ApplyAspNetSettings(lc);
                    lc.WriteTo.RollingFile(
                        httpLogPath.FilePath,
                        outputTemplate: OutputTemplate,
                        fileSizeLimitBytes: 1073741824,
                        retainedFileCountLimit: 31);
                });
            }

            if (parameters is IStartupLogging startupLogging)
            {
                startupLogging.AppendStartupLogger(loggerConfig);
            }

            if (!parameters.RunAsService)
            {
                // Console output is added only outside service mode, and it uses the same level
                // rules as the web log file.
                loggerConfig.WriteTo.Logger(ApplyStdout);
            }

            return loggerConfig.CreateLogger();
        }

        private static LoggerConfiguration ConfigureWebLogger(string configPath)
        {
            var config = new ConfigurationBuilder()
                .SetBasePath(ServerPaths.BaseDirectory)
                .AddJsonFile(configPath)
                .Build();

            var selfLogs = new StringBuilder();
            // SelfLog is process-wide; capturing its messages turns silent Serilog configuration
            // errors, such as an unknown sink, into an exception.
            SelfLog.Enable(m => selfLogs.AppendLine(m));

            var builder = new LoggerConfiguration();

            try
            {
                var output = builder.ReadFrom.Configuration(config, ConfigurationAssemblySource.AlwaysScanDllFiles);
                // Any self-log text at all, even a single warning, is treated as failure.
                if (selfLogs.Length > 0)
                {
                    var n = selfLogs.ToString();
                    throw ExceptionHelper.Prepare(new LoggingFailedException("Logger configuration failed:\n" + n));
                }

                return output;
            }
            finally
            {
                // Disabling in finally stops the shared SelfLog from appending to this local
                // buffer after the method returns, whether or not configuration threw.
                SelfLog.Disable();
            }
        }

        public static void VerifyLoggerConfig(string configPath)
        {
            var loggerConfig = ConfigureWebLogger(configPath);
            // Building and disposing a logger runs the whole configuration path, so invalid
            // settings surface as exceptions without keeping a logger alive.
            loggerConfig.CreateLogger().Dispose();
        }

        public static Logger RunWebMode(VerbOptionsBase parameters, IRunConfiguration config)
        {
            LogEventLevel minimumLevel;

            // Reads minimumLevel from the enclosing method, so the local must be assigned before
            // this runs; it is assigned from ServerLog.MinLevel further down.
            void ApplyStdout(LoggerConfiguration lc)
            {
                var onCommandLine = lc.MinimumLevel.Is(minimumLevel).WriteTo;
                onCommandLine.Console(
                    theme: Serilog.Sinks.SystemConsole.Themes.SystemConsoleTheme.Colored);
            }

            if (config == null)
                throw new ArgumentNullException(nameof(config));

            var loggerConfig = new LoggerConfiguration();

            // A separate logger configuration file takes over entirely: the server and audit
            // files, the startup logger and console output below are all skipped.
            if (config.LoggerConfiguration != null)
            {
                var webConfig = ConfigureWebLogger(config.LoggerConfiguration);
                return webConfig.CreateLogger();
            }

            minimumLevel = config.ServerLog.MinLevel;
            // The root minimum is only lowered from Serilog's default of Information; a higher
            // level such as Warning is applied by the server-log and console sub-loggers instead.
            if (minimumLevel <= LogEventLevel.Information)
                loggerConfig.MinimumLevel.Is(minimumLevel);

            var serverLogDirectory = config.ServerLog?.Location;
            if (!string.IsNullOrWhiteSpace(serverLogDirectory))
            {
                EnsureAccessWriteToDirectory(serverLogDirectory);
                var serverLogPath = LogFilePath.ForServerLog(serverLogDirectory);

                // Events that carry an EventType property are excluded here, because they belong
                // to the audit log.
                loggerConfig.WriteTo.Logger(lc => lc
                    .Filter.ByExcluding(Matching.WithProperty("EventType"))
                    .MinimumLevel.Is(minimumLevel)
                    .WriteTo.RollingFile(
                        serverLogPath.FilePath,
                        outputTemplate: OutputTemplate,
                        fileSizeLimitBytes: 1073741824,
                        retainedFileCountLimit: config.ServerLog.MaxArchiveCount));
            }

            var auditLogDirectory = config.AuditLog?.Location;
            if (!string.IsNullOrWhiteSpace(auditLogDirectory))
            {
                EnsureAccessWriteToDirectory(auditLogDirectory);
                var auditLogPath = LogFilePath.ForAuditLog(auditLogDirectory);

                // Only events with an EventType property are audited, and AuditTo lets write
                // failures propagate to the caller.
                loggerConfig.AuditTo.Logger(lc => lc
                    .Filter.ByIncludingOnly(Matching.WithProperty("EventType"))
                    .WriteTo.RollingFile(
                        new JsonFormatter(),
                        auditLogPath.FilePath,
                        fileSizeLimitBytes: 1073741824,
                        retainedFileCountLimit: config.AuditLog.MaxArchiveCount));
            }

            if (parameters is IStartupLogging startupLogging)
            {
                startupLogging.AppendStartupLogger(loggerConfig);
            }

            if (!parameters.RunAsService)
            {
                loggerConfig.WriteTo.Logger(ApplyStdout);
            }

            return loggerConfig.CreateLogger();
        }

        public static void EnsureAccessWriteToEventLog()
        {
            if (SharedFunctions.IsRunningOn(HostPlatform.Unix))
            {
                return;
            }

            // Registers the event source under the Application log only when it does not exist
            // yet; nothing is done on Unix.
            if (!EventLog.SourceExists(EventLogName))
            {
                var eventSourceData = new EventSourceCreationData(EventLogName, WindowsEventLogName);
                EventLog.CreateEventSource(eventSourceData);
            }
        }

        private class EventIdProvider : Serilog.Sinks.EventLog.IEventIdProvider
        {
            public ushort ComputeEventId(LogEvent logEvent) => 0;
        }

        private static void EnsureAccessWriteToDirectory(string p)
        {
            if (p == null)
                throw new ArgumentNullException(nameof(p));

            if (string.IsNullOrWhiteSpace(p))
                throw new ArgumentException("Whitespace", nameof(p));

            Directory.CreateDirectory(p);

            // A GUID name avoids colliding with existing files; opening it for write and deleting
            // it checks create and delete rights, and any failure propagates to the caller.
            var probe = Path.Combine(p, Guid.NewGuid().ToString());

            using (File.OpenWrite(probe))
            {
            }

            File.Delete(probe);
        }
    }
}
