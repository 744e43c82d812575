using System.Collections.Generic;
using System.Linq;
using System.Text;
using Serilog.Core;
using Serilog.Events;

namespace przdo;

/// <summary>
/// Collects emitted events in memory. Writes and reads are serialized through syncRoot.
/// </summary>
public class MemoryLogSink : ILogEventSink
{
    public void Emit(LogEvent logEvent)
    {
        lock ( syncRoot )
        {
            events.Add(logEvent);
        }
    }

    public IReadOnlyList<LogEvent> Events
    {
        get
        {
            lock ( syncRoot )
            {
                // Returns a snapshot of the list taken under the lock, so events added later
                // do not appear through it.
                return events.ToList().AsReadOnly();
            }
        }
    }

    public override string ToString()
    {
        // Renders each message without a format provider, one per line.
        var pStringBuilder = Events.Aggregate(new StringBuilder(), (builder, logEvent) => builder.AppendLine(logEvent.RenderMessage(null)));
        return pStringBuilder.ToString();
    }

    private readonly List<LogEvent> events = [];

    private readonly object syncRoot = new();
}
