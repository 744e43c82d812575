/*
 * Acts as a Serilog sink that sends warnings, errors and fatal events to one console sink and all
 * other levels to a second one. Both sinks and their renderers are created by reflection from
 * types looked up by name in the Serilog console assembly. The two sinks share one lock object,
 * and both turn colour off when either output stream is redirected.
 */
namespace Rebex
{
	using System;
	using System.Reflection;
	using Serilog;
	using Serilog.Configuration;
	using Serilog.Core;
	using Serilog.Events;
	using Serilog.Formatting;
	using Serilog.Sinks.SystemConsole.Themes;

	public class ConsoleLogger : ILogEventSink
	{
		private const string consoleOutputTemplateWithoutDate = "{Message}{NewLine}{Exception}";
		private const string consoleOutputTemplateWithoutDateWithError = "{Level:u} {Message}{NewLine}{Exception}";

		private readonly ILogEventSink nonErrorConsoleLogger;
		private readonly ILogEventSink errorConsoleLogger;

		public ConsoleLogger(ConsoleTheme? theme = null)
		{
			// The assembly that holds the console extension methods is searched for the sink and
			// renderer types by name.
			Assembly? loggerConfigurationExtensionsAssembly = Assembly.GetAssembly(typeof(ConsoleLoggerConfigurationExtensions));

			while (true)
			{
				// A failed lookup throws here, during construction, rather than when the first
				// event is logged.
				var consoleLoggerSinkType = loggerConfigurationExtensionsAssembly.GetType("Serilog.Sinks.SystemConsole.ConsoleSink")
					?? throw new InvalidOperationException($"Type 'Serilog.Sinks.SystemConsole.ConsoleSink' not found in assembly '{loggerConfigurationExtensionsAssembly.FullName}'.");

				var outputTemplateFormatterType = loggerConfigurationExtensionsAssembly.GetType("Serilog.Sinks.SystemConsole.Output.OutputTemplateRenderer")
					?? throw new InvalidOperationException($"Type 'Serilog.Sinks.SystemConsole.Output.OutputTemplateRenderer' not found in assembly '{loggerConfigurationExtensionsAssembly.FullName}'.");

				// If either stream is redirected, no colours are written; otherwise the caller's
				// theme is used, or Literate when none is given.
				theme = System.Console.IsOutputRedirected || System.Console.IsErrorRedirected
					? ConsoleTheme.None
					: theme ?? SystemConsoleTheme.Literate;

				// The arguments are passed by position, so their order must match the renderer
				// constructor.
				ITextFormatter loggerFormatter = (ITextFormatter)Activator.CreateInstance(outputTemplateFormatterType, theme, consoleOutputTemplateWithoutDate, null)!;
				ITextFormatter errorFormatter = (ITextFormatter)Activator.CreateInstance(outputTemplateFormatterType, theme, consoleOutputTemplateWithoutDateWithError, null)!;

				// Because both sinks share this lock, events written from different threads do not
				// interleave.
				var syncRoot = new object();
				this.nonErrorConsoleLogger = (ILogEventSink)Activator.CreateInstance(consoleLoggerSinkType, theme, loggerFormatter, null, syncRoot)!;
				// A Verbose threshold sends every event this sink receives to standard error,
				// while the null threshold above keeps the other sink on standard output.
				this.errorConsoleLogger = (ILogEventSink)Activator.CreateInstance(consoleLoggerSinkType, theme, errorFormatter, (LogEventLevel?)LogEventLevel.Verbose, syncRoot)!;
				break;
			}
		}

		public void Emit(LogEvent logEvent)
		{
			// The error template prefixes the upper-case level name, e.g. "WARNING disk low";
			// lower levels print the message alone.
			switch (logEvent.Level)
			{
				case LogEventLevel.Fatal:
				case LogEventLevel.Error:
				case LogEventLevel.Warning:
					this.errorConsoleLogger.Emit(logEvent);
					break;
				default:
					this.nonErrorConsoleLogger.Emit(logEvent);
					break;
			}
		}
	}
}
