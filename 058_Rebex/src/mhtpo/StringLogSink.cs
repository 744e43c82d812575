/*
 * Serilog sink that appends every event's rendered message, of any level, as a line to an
 * in-memory buffer. ToString returns the accumulated text, and Clear empties it.
 */
using System.Text;
using Serilog.Core;
using Serilog.Events;

namespace mhtpo;

public class StringLogSink : ILogEventSink
{
	private readonly StringBuilder buffer = new StringBuilder();

	public void Emit(LogEvent logEvent)
	{
		buffer.AppendLine(logEvent.RenderMessage());
	}

	public void Clear()
	{
		buffer.Clear();
	}

	public override string ToString()
	{
		return buffer.ToString();
	}
}
