/*
 * Sends Serilog events to the console through two instances of Serilog's internal console sink.
 * Warning, Error and Fatal go to a sink whose template prefixes the upper-case level; all other
 * levels print only the message and exception. Both internal types are created by reflection and
 * share one lock object so their writes do not interleave.
 */
using Serilog;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;
using Serilog.Formatting;
using Serilog.Sinks.SystemConsole.Themes;
using System;
using System.Reflection;

namespace Common;

public class FilterConsoleSink : ILogEventSink
{
	/// <summary>
	/// The default text formatting used for regular messages.
	/// Custom format is used to avoid level in the message, because we use sth. like [INF]
	/// </summary>
	private const string OutputTemplate = "{Message}{NewLine}{Exception}";
	private const string ErrorOutputTemplate = "{Level:u} {Message}{NewLine}{Exception}";

	static readonly object SyncRoot = new object();

	private readonly ILogEventSink outputSink;
	private readonly ILogEventSink errorSink;

	public FilterConsoleSink(ConsoleTheme theme = null)
	{
		var serilogAssembly = Assembly.GetAssembly(typeof(ConsoleLoggerConfigurationExtensions));

		var consoleSinkType = serilogAssembly.GetType("Serilog.Sinks.SystemConsole.ConsoleSink")
			?? throw new InvalidOperationException("Could not load 'Serilog.Sinks.SystemConsole.ConsoleSink'.");
		var formatterType = serilogAssembly.GetType("Serilog.Sinks.SystemConsole.Output.OutputTemplateRenderer")
			?? throw new InvalidOperationException("Could not load 'Serilog.Sinks.SystemConsole.Output.OutputTemplateRenderer'.");

		// Colors are used only when neither stdout nor stderr is redirected; otherwise the theme
		// is forced to None so plain text is written.
		theme = !Console.IsOutputRedirected && !Console.IsErrorRedirected
					? theme ?? SystemConsoleTheme.Literate
					: ConsoleTheme.None;

		var formatter = (ITextFormatter)Activator.CreateInstance(formatterType, theme, OutputTemplate, null);
		var errorFormatter = (ITextFormatter)Activator.CreateInstance(formatterType, theme, ErrorOutputTemplate, null);

		this.outputSink = (ILogEventSink)Activator.CreateInstance(consoleSinkType, theme, formatter, null, SyncRoot);
		// Verbose as the standard-error threshold sends every event of this sink to stderr, while
		// the null on the output sink keeps its events on stdout.
		this.errorSink = (ILogEventSink)Activator.CreateInstance(consoleSinkType, theme, errorFormatter, (LogEventLevel?)LogEventLevel.Verbose, SyncRoot);
	}

	public void Emit(LogEvent logEvent)
	{
		switch (logEvent.Level)
		{
			case LogEventLevel.Warning:
			case LogEventLevel.Error:
			case LogEventLevel.Fatal:
				this.errorSink.Emit(logEvent);
				break;
			default:
				this.outputSink.Emit(logEvent);
				break;
		}
	}
}
