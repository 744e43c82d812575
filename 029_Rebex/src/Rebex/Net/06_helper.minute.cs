using System;
using Rebex;

namespace Rebex.Net
{
    /// <summary>
    /// Provides logging of objects passing through the data flow.
    /// </summary>
    internal static class FlowLogActions
    {
        /// <summary>
        /// Returns an action logging a transformed object and the data flow history.
        /// </summary>
        /// <param name="log">Logging provider.</param>
        /// <returns>An action logging the specified object within its flow context.</returns>
        public static Action<object, FlowContext> GetLogAction(LogWriter log)
        {
            if (log == null) { throw new ArgumentNullException(nameof(log)); }

            return (transformedObject, context) =>
            {
                // Nothing is logged, and no history is formatted, when logging is off.
                if (log.Level == LogLevel.Off)
                {
                    return;
                }

                // The text is built only inside the deferred callback, so the cost of describing
                // the object is paid only when verbose output is really written.
                LogHelper.LogDeferred(log, LogLevel.Verbose, "TLS",
                    () => TextHelper.Format("Connection Id: {0}; Request Id: {1}; Transformed Object: {2}.",
                                            context.ConnectionId,
                                            context.Request.Id,
                                            ObjectFormatter.Describe(transformedObject)));

                // History is logged as a separate entry, and only when the context has any.
                if (context.HasHistory)
                {
                    LogHelper.LogDeferred(log, LogLevel.Verbose, "TLS",
                        () => TextHelper.FormatValue("Data flow history:\n{0}", context.FormatHistory()));
                }
            };
        }
    }
}
