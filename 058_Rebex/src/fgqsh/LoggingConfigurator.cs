/*
 * Replaces the global Serilog logger and keeps LogWriter's level in step with it. Initialize must
 * run first: the file and console methods throw if options or config are missing, while
 * ConfigureFromOptions skips that check. Each configure call flushes the current global logger
 * before ApplyLogger installs a new one. Console logging can be turned on only once; after that
 * the level is no longer passed through zfncz.icipp with Debug.
 */
using System;
using Rebex.SftpServer.Cli;
using Serilog;
using Serilog.Events;

namespace fgqsh
{
	public class LoggingConfigurator
	{
		private VerbOptionsBase options;

		private xrnoh config;

		private bool consoleLoggingEnabled;

		public bfrbj LogWriter { get; } = new inaae { dmuwy = zghfj.Info };

		public void CloseAndFlush()
		{
			Log.CloseAndFlush();
		}

		public void ConfigureFromOptions(VerbOptionsBase options)
		{
			ApplyLogger(() => zfncz.bownc(options));
		}

		public void ConfigureFileLogging()
		{
			CheckConfigAndSettings();

			ApplyLogger(CreateFileLogger);
			// The handler writes to whichever global logger is current when the exception is
			// raised, not the one created here.
			AppDomain.CurrentDomain.UnhandledException += (sender, args) =>
				Log.Logger.Fatal((Exception)args.ExceptionObject, global::ah.ax(8789));
		}

		public void ConfigureConsoleLogging()
		{
			CheckConfigAndSettings();

			if (consoleLoggingEnabled)
				throw new InvalidOperationException(global::ah.ax(8935));
			consoleLoggingEnabled = true;

			ApplyLogger(CreateConsoleLogger);
		}

		public void Initialize(VerbOptionsBase options, xrnoh config)
		{

			this.options = options ?? throw new ArgumentNullException(global::ah.ax(9107));
			this.config = config ?? throw new ArgumentNullException(global::ah.ax(8711));

			LogEventLevel? logLevelOverride = options.LogLevelOverride;
			if (logLevelOverride.HasValue)
			{
				// The override is written back into config, so later reads of that config value
				// see it too.
				config.wvrsp.qntfe = options.LogLevelOverride.Value;
			}
		}

		private void CheckConfigAndSettings()
		{
			if (options == null || config == null)
			{
				throw new InvalidOperationException(global::ah.ax(8746));
			}
		}

		private void ApplyLogger(Func<ILogger> createLogger)
		{
			Log.CloseAndFlush();
			Log.Logger = createLogger();

			// Precedence is override, then config, then Warning; for example, with no override and
			// a config level of Error, Error is used.
			LogEventLevel logEventLevel = options?.LogLevelOverride ?? config?.wvrsp?.qntfe ?? LogEventLevel.Warning;
			if (!consoleLoggingEnabled)
			{
				logEventLevel = zfncz.icipp(new LogEventLevel[] { logEventLevel, LogEventLevel.Debug });
			}

			LogWriter.dmuwy = inaae.pbtko(logEventLevel);
		}

		private ILogger CreateFileLogger()
			=> zfncz.xfssg(options, config, true);

		private ILogger CreateConsoleLogger()
			=> zfncz.xfssg(options, config, false);
	}
}
