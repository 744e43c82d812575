using System.Collections.Generic;
using System.Linq;
using System.Text;
using Serilog.Core;
using Serilog.Events;

namespace Rebex.SftpServer.Logging
{
    /// <summary>
    /// Sink that remembers the log events.
    /// </summary>
    public class AccessLogSink : ILogEventSink
    {
        /// <summary>
        /// Grows without limit for the life of the sink; nothing is ever removed.
        /// </summary>
        private readonly List<LogEvent> logQueue = new List<LogEvent>();
        private readonly object queueLock = new object();

        public void Emit(LogEvent logEvent)
        {
            lock (queueLock)
            {
                logQueue.Add(logEvent);
            }
        }

        public IReadOnlyList<LogEvent> AllEvents
        {
            get
            {
                lock (queueLock)
                {
                    // The read-only wrapper is a view of a copy taken under the lock, so reading it
                    // later is not affected while Emit may still be adding.
                    return logQueue.ToList().AsReadOnly();
                }
            }
        }

        public override string ToString()
        {
            var builder = AllEvents.Aggregate(
                seed: new StringBuilder(),
                (b, e) => b.AppendLine(e.RenderMessage()));

            return builder.ToString();
        }
    }
}
