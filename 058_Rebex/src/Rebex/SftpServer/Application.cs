using System;
using Rebex.SftpServer.Cli;
using Serilog;
using Serilog.Events;

namespace Rebex.SftpServer;
using ILogger = Serilog.ILogger;

public class Application
{
    private VerbOptionsBase? VerbOpt;

    private ServiceData? ServiceOpt;

    private bool debugDisabled;

    /// <summary>
    ///     Gets the log writer of the networking components.
    /// </summary>
    public IComponentLogWriter LogWriter { get; } = new ComponentLogWriter { Level = ComponentLogLevel.Info };

    /// <summary>
    /// Ends logging by flushing and closing the logger.
    /// </summary>
    public void TerminateLogging() => Log.CloseAndFlush();

    /// <summary>
    /// Sets a logging level based on a verb.
    /// </summary>
    /// <param name="verb">the verb</param>
    public void SetLoggingLevel(VerbOptionsBase verb)
        => InitLogger(() => MyLogFactory.TearupEphemeral(verb));

    /// <summary>
    /// Pre-sets a logging level based on the scheduled verb.
    /// </summary>
    public void SetLoggingLevel()
    {
        static void AssignLoggingLevel(Application self, bool debugFallback)
        {
            var (verb, service) = self.TakeVerb();

            self.InitLogger(
                () => MyLogFactory.TearupService(verb, service, debugFallback)
            );
        }

        // Starts with the debug fallback on; the unhandled exception hook is added after the
        // logger exists so fatal errors are recorded.
        AssignLoggingLevel(this, true);
        AppDomain.CurrentDomain.UnhandledException += (_, args) => Log.Logger.Fatal((Exception)args.ExceptionObject, "fatal error");
    }

    /// <summary>
    /// Sets a logging level based on a scheduled verb.
    /// </summary>
    public void UpgradeLoggingLevel()
    {
        (VerbOptionsBase verb, ServiceData service) = TakeVerb();

        // The upgrade may run only once, and it turns the debug fallback off for every later
        // InitLogger call.
        if (debugDisabled)
            throw new InvalidOperationException("re-configuration unexpectedly in DEBUG mode");
        debugDisabled = true;

        InitLogger(() => MyLogFactory.TearupService(verb, service, false));
    }

    /// <summary>
    /// Sets a scheduled verb.
    /// </summary>
    /// <param name="verb">the verb</param>
    /// <param name="service">the service data</param>
    /// <exception cref="ArgumentNullException">arg is null</exception>
    public void SetVerb(VerbOptionsBase verb, ServiceData? service)
    {
        VerbOpt = verb ?? throw new ArgumentNullException(nameof(verb));
        // The parameter is nullable but null is rejected, so TakeVerb can later rely on both
        // values being set.
        ServiceOpt = service ?? throw new ArgumentNullException(nameof(service));

        var level = verb.LogLevelOverride;
        if (level == null) return;

        var so = service.ServerOptions;
        if (so == null) return;

        // A verb level override is copied into the server options, so service loggers built later
        // see the same level.
        so.Level = level.Value;
    }

    private void InitLogger(Func<ILogger> loggerFactory)
    {
        // Closes and flushes the current logger before replacing it, so buffered events from the
        // previous configuration are written out first.
        Log.CloseAndFlush();
        Log.Logger = loggerFactory();
        // The level comes from the verb override first, then the server options, and falls back to
        // Warning when neither is set.
        var level = VerbOpt?.LogLevelOverride ?? ServiceOpt?.ServerOptions?.Level ?? LogEventLevel.Warning;
        // Until UpgradeLoggingLevel runs, component logging is raised to at least Debug, so early
        // problems are visible before the full configuration loads.
        if (!debugDisabled) level = MyLogFactory.MostVerbose(new[] { level, LogEventLevel.Debug });
        LogWriter.Level = ComponentLogWriter.FromSerilogLevel(level);
    }

    /// <summary>
    /// Throws if SetVerb has not been called yet, so SetVerb must come before any SetLoggingLevel
    /// overload that reads the scheduled verb.
    /// </summary>
    private (VerbOptionsBase verb, ServiceData service) TakeVerb() =>
        (VerbOpt ?? throw new InvalidOperationException("VerbOption should be set by now."),
         ServiceOpt ?? throw new InvalidOperationException("VerbOption should be set by now."));
}
