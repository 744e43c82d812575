/*
 * Serilog sink that sorts rendered messages by level: Error and Fatal go to Errors, Warning goes
 * to Warnings, and lower levels are dropped.
 */
using Serilog.Core;
using Serilog.Events;
using System.Collections.Generic;
using System.Diagnostics;

namespace doydn
{
    public class WarningCollectorSink : ILogEventSink
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IList<string> errors = new List<string>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IList<string> warnings = new List<string>();

        /// <summary>
        /// The lists are exposed directly, so callers can read or clear them between runs.
        /// </summary>
        public IList<string> Errors => errors;
        public IList<string> Warnings => warnings;

        public void Emit(LogEvent logEvent)
        {
            LogEventLevel level = logEvent.Level;

            // Checked before the warning threshold because Error and Fatal also pass level >=
            // Warning; swapping the checks would file them as warnings.
            if (level >= LogEventLevel.Error)
            {
                string error = logEvent.RenderMessage();
                Errors.Add(error);
                return;
            }

            if (level < LogEventLevel.Warning)
                return;

            string warning = logEvent.RenderMessage();
            Warnings.Add(warning);
        }
    }
}
