/*
 * Serilog sink that appends each event's rendered message as one line to an in-memory buffer, read
 * back with ToString and emptied with Clear.
 */
using Serilog.Core;
using Serilog.Events;
using System.Text;

namespace doydn
{
    public class MemoryLogSink : ILogEventSink
    {
        private readonly StringBuilder messages = new StringBuilder();

        public void Emit(LogEvent logEvent)
        {
            messages.AppendLine(logEvent.RenderMessage());
        }

        public void Clear()
        {
            messages.Clear();
        }

        public override string ToString()
        {
            return messages.ToString();
        }
    }
}
