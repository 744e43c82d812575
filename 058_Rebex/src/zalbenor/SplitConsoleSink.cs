/*
 * A Serilog sink that sends Warning, Error and Fatal events to standard error and every other
 * level to standard output. It builds two instances of the console package's internal ConsoleSink
 * and OutputTemplateRenderer by reflection, each with its own output template. Every event goes
 * through exactly one of them.
 */
namespace zalbenor
{
    using Serilog;
    using Serilog.Core;
    using Serilog.Events;
    using Serilog.Formatting;
    using Serilog.Sinks.SystemConsole.Themes;
    using System;
    using System.Reflection;

    // Based on logic from Serilog.Sinks.Console, but builds stdout/stderr sinks separately
    public class SplitConsoleSink
        : ILogEventSink
    {
        /// <summary>
        /// Standard output shows only the message, while the error template below puts the
        /// upper-case level name in front of it.
        /// </summary>
        const string c_DefaultStdoutSinkOutputTemplate = "{Message}{NewLine}{Exception}";
        const string c_NonDefaultStdoutSinkOutputTemplate = "{Level:u} {Message}{NewLine}{Exception}";

        // https://github.com/serilog/serilog-sinks-console/blob/0ebc3b35f8afaf0a1e94e8e2b1c40dfb227de94a/src/Serilog.Sinks.Console/LoggerConfigurationConsoleExtensions.cs
        public SplitConsoleSink(ConsoleTheme theme = null)
        {
            // The internal types are looked up by full name, so if the package renames them,
            // construction fails with InvalidOperationException.
            var assm = Assembly.GetAssembly(typeof(ConsoleLoggerConfigurationExtensions)) ?? throw new InvalidOperationException("Cannot load Serilog.Sinks.Console assembly");
            var sinkType = assm.GetType("Serilog.Sinks.SystemConsole.ConsoleSink") ?? throw new InvalidOperationException("Cannot load ConsoleSink");
            var rendererType = assm.GetType("Serilog.Sinks.SystemConsole.Output.OutputTemplateRenderer") ?? throw new InvalidOperationException("Cannot load OutputTemplateRenderer");

            // Colours are used only when neither stdout nor stderr is redirected; if either one
            // is, plain ConsoleTheme.None output is used.
            theme = !Console.IsOutputRedirected && !Console.IsErrorRedirected ? (theme ?? SystemConsoleTheme.Literate) : ConsoleTheme.None;
            var stdOutFormatter = (ITextFormatter)(Activator.CreateInstance(rendererType, theme, c_DefaultStdoutSinkOutputTemplate, null!) ?? throw new InvalidOperationException("Cannot create OutputTemplateRenderer"));
            var stdErrFormatter = (ITextFormatter)(Activator.CreateInstance(rendererType, theme, c_NonDefaultStdoutSinkOutputTemplate, null!) ?? throw new InvalidOperationException("Cannot create OutputTemplateRenderer"));

            m_StdoutSink = (ILogEventSink)(Activator.CreateInstance(sinkType, theme, stdOutFormatter, null!, s_SyncRoot) ?? throw new InvalidOperationException("Cannot create ConsoleSink"));
            // Verbose as the standard-error threshold sends every event this sink receives to
            // stderr, while null on the stdout sink keeps its events on stdout. Both sinks share
            // s_SyncRoot so their writes do not interleave.
            m_StderrSink = (ILogEventSink)(Activator.CreateInstance(sinkType, theme, stdErrFormatter, (LogEventLevel?)LogEventLevel.Verbose, s_SyncRoot) ?? throw new InvalidOperationException("Cannot create ConsoleSink"));
        }

        public void Emit(LogEvent logEvent)
        {
            switch (logEvent.Level)
            {
                case LogEventLevel.Warning:
                case LogEventLevel.Error:
                case LogEventLevel.Fatal:
                    m_StderrSink.Emit(logEvent);
                    break;

                default:
                    m_StdoutSink.Emit(logEvent);
                    break;
            }
        }

        readonly ILogEventSink m_StdoutSink;
        readonly ILogEventSink m_StderrSink;

        static readonly object s_SyncRoot = new();
    }
}
