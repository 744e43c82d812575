/*
 * A Serilog sink that sends warnings, errors and fatal events to one inner console sink and all
 * other levels to another. Both inner sinks and their formatters are Serilog console types created
 * by reflection from the assembly holding ConsoleLoggerConfigurationExtensions. They share one
 * static lock object so their writes do not interleave.
 */
using System;
using System.Reflection;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using Serilog.Formatting;
using Serilog.Sinks.SystemConsole.Themes;
using JetBrains.Annotations;

namespace qdhhk;

[PublicAPI]
public class SplitConsoleSink : ILogEventSink
{
    public SplitConsoleSink(ConsoleTheme theme = null)
    {
        {
            var assembly = Assembly.GetAssembly(typeof(ConsoleLoggerConfigurationExtensions));
            if (assembly == null) throw new InvalidOperationException("Could not find Serilog assembly.");
            var sinkType = assembly.GetType("Serilog.Sinks.SystemConsole.ConsoleSink") ?? throw new InvalidOperationException("Could not find Serilog.Sinks.SystemConsole.ConsoleSink type");
            var formatterType = assembly.GetType("Serilog.Sinks.SystemConsole.Output.OutputTemplateRenderer") ?? throw new InvalidOperationException("Could not find Serilog.Sinks.SystemConsole.Output.OutputTemplateRenderer type");
            // Colours are used only when neither standard output nor standard error is redirected.
            // Otherwise ConsoleTheme.None gives plain text.
            theme = !Console.IsOutputRedirected && !Console.IsErrorRedirected ? theme ?? SystemConsoleTheme.Literate : ConsoleTheme.None;
            var literateSettingsFormatter = (ITextFormatter)(Activator.CreateInstance(formatterType, theme, LiterateTopLineSettingsOutputTemplate, null) ?? throw new InvalidOperationException("Could not create Serilog.Formatting.ITextFormatter instance"));
            var errorFormatter = (ITextFormatter)(Activator.CreateInstance(formatterType, theme, OutputTemplate, null) ?? throw new InvalidOperationException("Could not create Serilog.Formatting.ITextFormatter instance"));
            // The third argument is the level from which a sink writes to standard error. Null
            // keeps outputSink on standard output, while Verbose sends every event given to
            // errorSink to standard error.
            outputSink = (ILogEventSink)(Activator.CreateInstance(sinkType, theme, literateSettingsFormatter, null, SyncRoot) ?? throw new InvalidOperationException("Could not create Serilog.Sinks.SystemConsole.ConsoleSink instance"));
            errorSink = (ILogEventSink)(Activator.CreateInstance(sinkType, theme, errorFormatter, LogEventLevel.Verbose, SyncRoot) ?? throw new InvalidOperationException("Could not create Serilog.Sinks.SystemConsole.ConsoleSink instance"));
        }
    }
    private const string OutputTemplate = "{Message}{NewLine}{Exception}";
    /// <summary>
    /// Events on standard output get an upper-case level prefix, while events on standard error
    /// show only the message and exception.
    /// </summary>
    private const string LiterateTopLineSettingsOutputTemplate = "{Level:u} {Message}{NewLine}{Exception}";
    private readonly ILogEventSink outputSink;
    private readonly ILogEventSink errorSink;
    public void Emit(LogEvent logEvent)
    {
        // Information, Debug and Verbose events fall through to the default case.
        switch (logEvent.Level)
        {
            case LogEventLevel.Error:
            case LogEventLevel.Fatal:
            case LogEventLevel.Warning:
                errorSink.Emit(logEvent);
                break;
            default:
                outputSink.Emit(logEvent);
                break;
        }
    }
    private static readonly object SyncRoot = new object();
}
