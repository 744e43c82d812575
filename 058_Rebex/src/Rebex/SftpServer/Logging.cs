using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reactive.Subjects;
using System.Runtime.Loader;
using System.Text;
using JetBrains.Annotations;
using Microsoft.Extensions.Configuration;
using Rebex.SftpServer.Config;
using Serilog;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Debugging;
using Serilog.Events;
using Serilog.Filters;
using Serilog.Formatting;
using Serilog.Settings.Configuration;
using Serilog.Sinks.EventLog;
using Serilog.Sinks.SystemConsole.Themes;
using WebLoggingCfg = Rebex.SftpServer.Config.WebLoggingSection;

namespace Rebex.SftpServer
{
	public static class Logging
	{
		private const string Template = "{Timestamp:yyMMdd HH:mm:ss.fff} {Level:u3} {Message}{NewLine}{Exception}";

		public const string LoggingFileServer = "dorvifen-server-{Date}.log";
		public const string LoggingFileWebApp = "dorvifen-wa-{Date}.log";
		public const string LoggingFileAudit = "dorvifen-audit-{Date}.log";

		public const string TokenDate = "{Date}";

		public const string FormatDateAccessLog = "yyyyMMdd";

		public const string AccessLogName = "Access";

		public const string EventLogSourceName = "Rebex Pritemex SFTP Server";

		public const string EventLogName = "Application";

		static Logging()
		{
			// additional assemblies are looked up alongside the .dll/.exe of this assembly

			AssemblyLoadContext.Default.Resolving += (context, name) =>
			{
				// Assembly.Location can be empty, so a null directory falls back to the empty
				// string and the probe path becomes relative to the current directory.
				string ownDir = System.IO.Path.GetDirectoryName(typeof(Logging).Assembly.Location) ?? string.Empty;
				string testPath = System.IO.Path.Combine(ownDir, name.Name + ".dll");
				// Returning null lets other Resolving handlers or the default failure take over
				// rather than throwing from here.
				if (!File.Exists(testPath))
					return null;

				return context.LoadFromAssemblyPath(testPath);
			};
		}

		/// <summary>
		/// Create a logger, possibly with console+file logging output.
		/// </summary>
		/// <param name="logDebug">Enable detailed output.</param>
		/// <param name="logToEventLog">Enable output to Event Log (errors only) instead of the other outputs.</param>
		/// <param name="logToFileLocation">Enable output to file. Null disables output to file. </param>
		[NotNull]
		public static Logger CreateLogger(bool logDebug, bool logToEventLog, string logToFileLocation)
		{
			var config = new LoggerConfiguration();

			if (logDebug)
			{
				config.MinimumLevel.Verbose();
			}

			if (logToEventLog)
			{
				if (FeatureDetection.WindowsEventLogAvailable)
				{
					// The source name passed here is the product source name, the same name
					// EnsureEventLogSource registers, so the two must stay in step.
					config.WriteTo.EventLog(
						source: EventLogSourceName,
						logName: null,
						machineName: ".",
						manageEventSource: true,
						formatProvider: null,
						restrictedToMinimumLevel: LogEventLevel.Error,
						eventIdProvider: new EventIdProvider()
					);
				}
			}
			else
			{
				// A DelegatingSink with a null target is always added, so a logger exists even
				// when no file location is given.
				config.WriteTo.Sink(new DelegatingSink(null));

				if (logToFileLocation != null)
				{
					// Only the non-Event-Log branch gets file output; with logToEventLog set,
					// nothing but errors reaches the Event Log.
					config = config.WriteTo.File(logToFileLocation, outputTemplate: Template);
				}
			}

			return config.CreateLogger();
		}

		/// <summary>
		/// Create a logger that sends audit events to the given sink.
		/// </summary>
		[NotNull]
		public static Logger CreateAccessLogger(bool logDebug, ReactiveSink sink)
		{
			var config = new LoggerConfiguration();

			if (logDebug)
			{
				config.MinimumLevel.Verbose();
			}

			// AuditTo makes failures in the audit sink propagate to the caller instead of being
			// swallowed as WriteTo sinks are.
			config.AuditTo.Sink(sink);

			config.WriteTo.Sink(new DelegatingSink(null));

			return config.CreateLogger();
		}


		/// <summary>
		/// Create the server logger from the logging section of the server config.
		/// </summary>
		[NotNull]
		public static Logger CreateServerLogger(LoggingConfig cfg)
		{
			return LoggerFromServerConfig(cfg, LoggingFileServer);
		}

		/// <summary>
		/// Create the web app logger: console output, plus rolling file output if a log folder is configured.
		/// </summary>
		[NotNull]
		public static Logger CreateWebAppLogger(bool logDebug, [NotNull] WebLoggingCfg cfg)
		{
			if (cfg == null)
				throw new ArgumentNullException(nameof(cfg));

			var config = new LoggerConfiguration();

			if (logDebug)
			{
				config.MinimumLevel.Verbose();
			}
			else
			{
				// Without debug, missing levels default to Warning for both the app and the
				// Microsoft.AspNetCore namespace.
				config.MinimumLevel.Is(cfg.MinLevel ?? LogEventLevel.Warning);
				config.MinimumLevel.Override("Microsoft.AspNetCore", cfg.AspNetMinLevel ?? LogEventLevel.Warning);
			}

			var logPathFallback = cfg.NormalizedLocation;
			if(!string.IsNullOrWhiteSpace(logPathFallback))
			{
				EnsureDirectoryIsWriteable(logPathFallback);

				string fallbackPath = System.IO.Path.Combine(logPathFallback, LoggingFileWebApp);
				// RollingFile replaces the {Date} token in the file name with the roll date and
				// keeps at most 31 files.
				config.WriteTo.Logger(lc => lc.WriteTo.RollingFile(fallbackPath, outputTemplate: Template, retainedFileCountLimit: 31));
			}

			config.WriteTo.Logger(lc => lc.WriteTo.Console(theme: SystemConsoleTheme.Colored));

			return config.CreateLogger();
		}




		/// <summary>
		/// Create a logger from a config file.
		/// </summary>
		/// <remarks>
		/// Usually loads "logging.json" but can also be commandline-specified .json file.
		/// </remarks>
		[NotNull]
		private static LoggerConfiguration LoggerFromSerilogConfig([NotNull] string configFile)
		{
			var configBuilder = new ConfigurationBuilder();

			var configuration = configBuilder
				.SetBasePath(Path.MyPath)
				.AddJsonFile(configFile)
				.Build();

			// intercept logging and emit it all as exceptions

			StringBuilder sb = new StringBuilder();

			// SelfLog is process-wide; while enabled, every Serilog internal error lands in this
			// builder, so it must be disabled in the finally block below.
			SelfLog.Enable(failMsg => sb.AppendLine(failMsg));

			LoggerConfiguration config = new LoggerConfiguration();
			try
			{
				LoggerConfiguration result = config.ReadFrom.Configuration(
					configuration,
					ConfigurationAssemblySource.AlwaysScanDllFiles);

				// ReadFrom.Configuration reports bad settings through SelfLog instead of throwing,
				// so any captured text is turned into an exception here.
				if (sb.Length > 0)
				{
					string x = sb.ToString();
					throw ExceptionHelper.DebugThrow(new LoggingFailedException("SelfLog -> " + x));
				}

				return result;
			}
			finally
			{
				SelfLog.Disable();
			}
		}

		/// <summary>
		/// Loads a Logging config file relative to the main config folder,
		/// and verifies if it can be parsed.
		/// </summary>
		public static void TestLogger([NotNull] string configFile)
		{
			// The built configuration is discarded; only the parse and its SelfLog check matter.
			LoggerFromSerilogConfig(configFile);
		}
		
		[NotNull]
		private static Logger LoggerFromServerConfig([NotNull] LoggingConfig cfg, [NotNull] string logFileName)
		{
			var config = new LoggerConfiguration();

			if (cfg == null)
				throw new ArgumentNullException(nameof(cfg));

			// bypass the settings below if logging config is defined as a separate .json file.

			if (cfg.FileLogger != null)
			{
				// A separate JSON file replaces all settings below, including the audit log and
				// console output.
				config = LoggerFromSerilogConfig(cfg.FileLogger);
				return config.CreateLogger();
			}

			var minLevel = cfg.PritemexLogFile.MinLevel;
			// The global minimum is raised only for levels up to Information; higher values are
			// applied per sub-logger instead, so the audit sub-logger still sees lower levels.
			if (minLevel <= LogEventLevel.Information)
				config.MinimumLevel.Is(minLevel);

			string normalizedLogDir = cfg.PritemexLogFile?.NormalizedLocation;
			if (!string.IsNullOrWhiteSpace(normalizedLogDir))
			{
				EnsureDirectoryIsWriteable(normalizedLogDir);

				string pritemexLogPath = System.IO.Path.Combine(normalizedLogDir, logFileName);
				// Events carrying the logger-type property belong to the audit log and are kept
				// out of the main log file.
				config.WriteTo.Logger(lc => lc.Filter.ByExcluding(Matching.WithProperty(Constants.SinkConstants.LOGGER_TYPE))
					.MinimumLevel.Is(minLevel)
					.WriteTo.RollingFile(pritemexLogPath, outputTemplate: Template, fileSizeLimitBytes: 1024 * 1024 * 1024, retainedFileCountLimit: cfg.PritemexLogFile.FilesToRetain));
			}

			// audit

			string normalizedAuditDir = cfg.AuditLogFile?.NormalizedLocation;
			if (!string.IsNullOrWhiteSpace(normalizedAuditDir))
			{
				EnsureDirectoryIsWriteable(normalizedAuditDir);

				string auditLogPath = System.IO.Path.Combine(normalizedAuditDir, LoggingFileAudit);
				// Only events that carry the logger-type property reach the audit file, mirroring
				// the exclusion on the main log.
				config.AuditTo.Logger(lc => lc.Filter.ByIncludingOnly(Matching.WithProperty(Constants.SinkConstants.LOGGER_TYPE))
					.WriteTo.RollingFile(new PritemexLegacyAccessLogSink(), auditLogPath, fileSizeLimitBytes: 1024 * 1024 * 1024, retainedFileCountLimit: cfg.AuditLogFile.FilesToRetain));
			}

			config.WriteTo.Logger(lc => lc.MinimumLevel.Is(minLevel).WriteTo.Console(theme: SystemConsoleTheme.Colored));

			return config.CreateLogger();
		}

		/// <summary>
		/// Registers the Event Log source if the Event Log is available and the source does not exist yet.
		/// </summary>
		public static void EnsureEventLogSource()
		{
			if (FeatureDetection.WindowsEventLogAvailable)
			{
				// Creating an event source needs administrative rights, so this is meant to run
				// during installation rather than in the service.
				if (!EventLog.SourceExists(EventLogSourceName))
				{
					var ecd = new EventSourceCreationData(EventLogSourceName, EventLogName);
					EventLog.CreateEventSource(ecd);
				}
			}
		}

		/// <summary>
		/// Replaces the date token in a log file name with the given date.
		/// </summary>
		public static string ExpandDateToken(string fileName, DateTime date)
		{
			// With FormatDateAccessLog, a date of 5 March 2024 turns "dorvifen-audit-{Date}.log"
			// into "dorvifen-audit-20240305.log".
			return fileName.Replace(TokenDate, date.ToString(FormatDateAccessLog));
		}

		/// <summary>
		/// Creates the directory if needed and verifies that a file can be written into it.
		/// </summary>
		private static void EnsureDirectoryIsWriteable([NotNull] string directory)
		{
			if (directory == null)
				throw new ArgumentNullException(nameof(directory));

			if (string.IsNullOrWhiteSpace(directory))
				throw new ArgumentException("Directory must not be empty.", nameof(directory));

			// CreateDirectory does nothing if the folder exists, and throws if it cannot be
			// created.
			Directory.CreateDirectory(directory);

			string probeFile = System.IO.Path.Combine(directory, Guid.NewGuid().ToString());
			// A file with a random GUID name is opened and removed so that write and delete
			// permission are both tried up front, failing at startup instead of at the first log
			// write.
			using (File.OpenWrite(probeFile))
			{
			}

			File.Delete(probeFile);
		}

		/// <summary>
		/// Formats an audit log event as a single space-separated line.
		/// </summary>
		private class PritemexLegacyAccessLogSink : ITextFormatter
		{
			public void Format(LogEvent logEvent, TextWriter output)
			{
				IReadOnlyDictionary<string, LogEventPropertyValue> props = logEvent.Properties;

				// A missing property throws KeyNotFoundException; each audit event must carry all
				// five properties.
				string msg = string.Join(" ", new object[]
				{
					logEvent.Timestamp.ToString("yy-MM-dd HH:mm:ss"),
					props["SessionId"],
					props["User"],
					props["ConnectionIdAndSequence"],
					props["Operation"],
					props["Details"]
				});

				output.WriteLine(msg);
			}
		}

		/// <summary>
		/// Assigns event id 0 to all Event Log entries.
		/// </summary>
		private class EventIdProvider : IEventIdProvider
		{
			public ushort ComputeEventId(LogEvent logEvent)
			{
				return 0;
			}
		}
	}

	/// <summary>
	/// Collects rendered warnings and errors.
	/// </summary>
	public class MockSink : ILogEventSink
	{
		public IList<string> Errors => _errors;
		public IList<string> Warnings => _warnings;

		public void Emit(LogEvent logEvent)
		{
			// Levels below Warning are ignored.
			switch (logEvent.Level)
			{
				case LogEventLevel.Error:
				case LogEventLevel.Fatal:
					string msg = logEvent.RenderMessage();
					Errors.Add(msg);
					break;

				case LogEventLevel.Warning:
					string warning = logEvent.RenderMessage();
					Warnings.Add(warning);
					break;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly IList<string> _errors = new System.Collections.Generic.List<string>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly IList<string> _warnings = new System.Collections.Generic.List<string>();
	}


	/// <summary>
	/// Collects rendered log messages as text.
	/// </summary>
	public class ReactiveSink : ILogEventSink
	{
		/// <summary>
		/// Not thread-safe; concurrent Emit calls share one StringBuilder.
		/// </summary>
		public void Emit(LogEvent logEvent)
		{
			string msg = logEvent.RenderMessage();
			_builder.AppendLine(msg);
		}

		public void Clear() => _builder.Clear();

		public override string ToString() => _builder.ToString();

		private readonly StringBuilder _builder = new StringBuilder();
	}
}
