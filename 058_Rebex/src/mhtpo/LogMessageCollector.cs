/*
 * Serilog sink that keeps the rendered text of Error and Fatal events in Errors and of Warning
 * events in Warnings, dropping all other levels.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Serilog.Core;
using Serilog.Events;

namespace mhtpo;

public class LogMessageCollector : ILogEventSink
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly IList<string> errors = new List<string>();

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly IList<string> warnings = new List<string>();

	public IList<string> Errors => errors;
    public IList<string> Warnings => warnings;

    /// <summary>
    /// Each level matches at most one of the two switches, so an event lands in at most one list.
    /// The lists grow without limit until the caller clears them.
    /// </summary>
    public void Emit(LogEvent logEvent)
	{
		switch (logEvent.Level)
		{
			case Serilog.Events.LogEventLevel.Error:
			case Serilog.Events.LogEventLevel.Fatal:
			{
				string text = logEvent.RenderMessage();
				Errors.Add(text);
				break;
			}
		}

		switch (logEvent.Level)
		{
			case Serilog.Events.LogEventLevel.Warning:
			{
				string text = logEvent.RenderMessage();
				Warnings.Add(text);
				break;
			}
		}
	}
}
