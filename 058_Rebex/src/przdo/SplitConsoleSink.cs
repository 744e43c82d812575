/*
 * A Serilog sink that sends Warning, Error and Fatal events to one inner console sink and every
 * other level to a second one. Both inner sinks and their formatters are Serilog console types
 * created by reflection from the console sink assembly. A renamed type or a changed constructor
 * therefore fails here, in the constructor, with InvalidOperationException.
 */
using System;
using System.Reflection;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using Serilog.Formatting;
using Serilog.Sinks.SystemConsole.Themes;

namespace przdo
{
    public class SplitConsoleSink : ILogEventSink
    {
        readonly ILogEventSink outSink;
        readonly ILogEventSink errSink;

        const string systemConsoleThemeName = "Serilog.Sinks.SystemConsole.Output.OutputTemplateRenderer";
        const string outputTemplateWithVT100EscapeSeqence = "{Message}{NewLine}{Exception}";
        const string outputTemplateWithoutDateTimeAndVT100EscapeSeqence = "{Level:u} {Message}{NewLine}{Exception}";
        const string consoleThemeName = "Serilog.Sinks.SystemConsole.ConsoleSink";

        public SplitConsoleSink(ConsoleTheme? theme = null)
        {
            Assembly? serilogConsoleSinks = Assembly.GetAssembly(typeof(ConsoleLoggerConfigurationExtensions));
            if (serilogConsoleSinks == null)
                throw new InvalidOperationException();

            Type sinkType = serilogConsoleSinks.GetType(consoleThemeName) ?? throw new InvalidOperationException();
            Type formatterType = serilogConsoleSinks.GetType(systemConsoleThemeName) ?? throw new InvalidOperationException();

            // Colours are dropped when either stream is redirected. Otherwise the given theme is
            // used, or Literate when none is given.
            ConsoleTheme outputTheme = Console.IsOutputRedirected || Console.IsErrorRedirected ? ConsoleTheme.None : theme ?? SystemConsoleTheme.Literate;
            var outFormat = (ITextFormatter)(Activator.CreateInstance(formatterType, outputTheme, outputTemplateWithVT100EscapeSeqence, null) ?? throw new InvalidOperationException());
            // The second formatter's template puts the upper-case level name before the message.
            object? objErrFmt = Activator.CreateInstance(formatterType, outputTheme, outputTemplateWithoutDateTimeAndVT100EscapeSeqence, null);
            if (objErrFmt == null)
                throw new InvalidOperationException();

            var errFormat = (ITextFormatter)objErrFmt;

            outSink = (ILogEventSink)(Activator.CreateInstance(sinkType, outputTheme, outFormat, null, errorSinkLock) ?? throw new InvalidOperationException());
            // The first sink gets null as its third constructor argument, while this one receives
            // Verbose.
            errSink = (ILogEventSink)(Activator.CreateInstance(sinkType, outputTheme, errFormat, (LogEventLevel?)LogEventLevel.Verbose, errorSinkLock) ?? throw new InvalidOperationException());
        }

        public void Emit(LogEvent logEvent)
        {
            switch (logEvent.Level)
            {
                case LogEventLevel.Error:
                case LogEventLevel.Fatal:
                case LogEventLevel.Warning:
                    errSink.Emit(logEvent);
                    break;
                default:
                    outSink.Emit(logEvent);
                    break;
            }
        }

        /// <summary>
        /// Being static, this lock is shared by the inner sinks of every instance of this class,
        /// not just the two sinks of one instance.
        /// </summary>
        private static readonly object errorSinkLock = new();
    }
}
