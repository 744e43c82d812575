/*
 * Replaces the global Serilog logger in three phases. The first is a bootstrap logger built from
 * the options alone. After Configure supplies the options and logging section, a full logger with
 * file output takes over. Once the host has started, a logger without file output replaces it.
 * Every replacement closes and flushes the current logger first. InitializeLogging and
 * OnHostStarted require Configure to have run, and OnHostStarted may run only once.
 */
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.Config;
using Serilog;
using Serilog.Events;
using System;

namespace DorviFenWebAdmin
{
    public class WebAdminStartup
    {
        private VerbOptionsBase options;
        private WebLoggingSection logging;


        public void CloseLogging()
        {
            Log.CloseAndFlush();
        }

        public void InitializeBootstrapLogging(VerbOptionsBase options)
        {
            ReplaceLogger(() => SerilogConfigurator.CreateBootstrapLogger(options));
        }

        public void InitializeLogging()
        {
            EnsureConfigured();
            ReplaceLogger(() => SerilogConfigurator.CreateLogger(options, logging, enableFile: true));
            // The handler reads Log.Logger when an exception occurs, so unhandled exceptions are
            // written at Fatal level to whichever logger is current at that moment.
            AppDomain.CurrentDomain.UnhandledException += (object sender, UnhandledExceptionEventArgs e)
                => Log.Logger.Fatal((Exception)e.ExceptionObject, v.ak(6159));
        }

        private void EnsureConfigured()
        {
            if (options != null && logging != null)
                return;

            throw new InvalidOperationException(v.ak(6252));
        }


        /// <summary>
        /// Set by the first OnHostStarted call, so any later call throws instead of rebuilding the
        /// logger again.
        /// </summary>
        private bool started;

        public void OnHostStarted()
        {
            EnsureConfigured();

            if (started)
                throw new InvalidOperationException(v.ak(6310));

            started = true;

            ReplaceLogger(() => SerilogConfigurator.CreateLogger(options, logging, enableFile: false));
        }


        public void Configure(VerbOptionsBase options, WebLoggingSection logging)
        {
            this.options = options ?? throw new ArgumentNullException(v.ak(6214));
            this.logging = logging ?? throw new ArgumentNullException(v.ak(6265));

            // A level override from the options, when present, replaces the section's MinLevel.
            // The section is changed in place, so the caller's instance sees the new level too.
            LogEventLevel? logLevelOverride = options.LogLevelOverride;
            if (!logLevelOverride.HasValue)
                return;
            logging.MinLevel = options.LogLevelOverride.Value;
        }
        

        private void ReplaceLogger(Func<ILogger> func)
        {
            // Closing first flushes events buffered by the old logger before the new one is
            // assigned.
            Log.CloseAndFlush();
            Log.Logger = func();
        }
    }
}
