using System;
using System.Collections.Concurrent;
using Serilog.Core;
using Serilog.Events;
using Serilog.Formatting;
using Serilog.Sinks.SystemConsole.Themes;

namespace mhtpo
{
    /// <summary>
    /// Log to console with optional themes, split output to stdout, stderr.
    /// </summary>
    public class SplitConsoleSink : ILogEventSink
    {
        /// <summary>
        /// Output template for stdout
        /// </summary>
        private const string StdoutTemplate = "{Message}{NewLine}{Exception}";

        /// <summary>
        /// Output template for stderr
        /// </summary>
        private const string StderrTemplate = "{Level:u} {Message}{NewLine}{Exception}";

        private readonly ILogEventSink stdoutSink;
        private readonly ILogEventSink stderrSink;

        /// <summary>
        /// Initializes a new instance of the <see cref="SplitConsoleSink"/> class.
        /// </summary>
        public SplitConsoleSink(ConsoleTheme theme = null)
        {
            // Reflect to obtain nested and non-exposed types needed for constructing
            // sinks dynamically.
            var loggingAssembly = System.Reflection.Assembly.GetAssembly(typeof(Serilog.ConsoleLoggerConfigurationExtensions));
            // Both type names are looked up by string, so a Serilog.Sinks.Console version that
            // renames or moves them makes construction throw here instead of at first log write.
            var wrapperType = loggingAssembly.GetType("Serilog.Sinks.SystemConsole.ConsoleSink") ?? throw new InvalidOperationException("Missing library type ConsoleSink.");
            var templateFormatterType = loggingAssembly.GetType("Serilog.Sinks.SystemConsole.Output.OutputTemplateRenderer") ?? throw new InvalidOperationException("Missing library type OutputTemplateRenderer.");

            // Colour codes are dropped when either stream is redirected, so piped output and log
            // files carry no escape sequences; otherwise the given theme is used, falling back to
            // Literate.
            theme = (System.Console.IsOutputRedirected || System.Console.IsErrorRedirected) ? ConsoleTheme.None : theme ?? SystemConsoleTheme.Literate;
            // The trailing null is the format provider argument of the reflected constructor, so
            // the default culture formats values.
            var stdout = (ITextFormatter)Activator.CreateInstance(templateFormatterType, theme, StdoutTemplate, null);
            var stderr = (ITextFormatter)Activator.CreateInstance(templateFormatterType, theme, StderrTemplate, null);

            // Both sinks receive the same static lock, so lines written to stdout and stderr from
            // different threads are not interleaved.
            this.stdoutSink = (ILogEventSink)Activator.CreateInstance(wrapperType, theme, stdout, null, syncRoot);
            this.stderrSink = (ILogEventSink)Activator.CreateInstance(wrapperType, theme, stderr, (LogEventLevel?)LogEventLevel.Verbose, syncRoot);
        }

        /// <summary>
        /// Write a log event to the console.
        /// </summary>
        /// <param name="logEvent">The log event to write.</param>
        public void Emit(LogEvent logEvent)
        {
            // Warnings and above go to stderr with the level name prepended; all other levels go
            // to stdout without it.
            switch (logEvent.Level)
            {
                case LogEventLevel.Warning:
                case LogEventLevel.Error:
                case LogEventLevel.Fatal:
                    // Write to stderr
                    this.stderrSink.Emit(logEvent);
                    break;
                case LogEventLevel.Verbose:
                case LogEventLevel.Debug:
                case LogEventLevel.Information:
                // Levels not listed fall through to stdout.
                default:
                    // Write to stdout
                    this.stdoutSink.Emit(logEvent);
                    break;
            }
        }

        /// <summary>
        /// Static, so the lock is shared by every SplitConsoleSink instance as well as between its
        /// two sinks.
        /// </summary>
        private static readonly object syncRoot = new object();
    }
}
