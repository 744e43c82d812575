/*
 * Turns an exception raised while a TLS 1.3 dataflow step runs into a FlowError result cast to the
 * step's output type. HandleException logs the exception through LogException, marks the shared
 * FlowState as failed and returns the error, so callers get a result value rather than a thrown
 * exception.
 */
using System;
using Rebex.IO;

namespace Rebex.Net.Tls13.Dataflow
{
    internal class FlowErrorHandler
    {
        public static FlowResult<TOutput> HandleException<TOutput>(Exception exception, FlowState state, ILogWriter log)
        {
            switch (exception)
            {
                // A Tls13Exception already carries its TLS alert, which goes into the FlowError
                // along with the exception itself.
                case Tls13Exception tls13Exception:
                    {
                        LogException(log, exception, state);
                        FlowError result = new FlowError(tls13Exception.Tls13Alert, (Optional<Exception>)tls13Exception, false);
                        state.MarkAsError(tls13Exception);
                        return (FlowResult<TOutput>)result;
                    }

                // Packet-stream failures are rewrapped as a Tls13SyntaxException whose inner
                // exception is the original, so they surface as syntax errors, while the state is
                // still marked with the original exception.
                case PacketStreamException packetStreamException:
                    {
                        LogException(log, packetStreamException, state);
                        FlowError syntaxError = (FlowError)new Tls13SyntaxException(packetStreamException.Message, packetStreamException);
                        state.MarkAsError(packetStreamException);
                        return (FlowResult<TOutput>)syntaxError;
                    }

                // Any other exception goes through the explicit conversion to FlowError.
                default:
                    {
                        LogException(log, exception, state);
                        FlowError error = (FlowError)exception;
                        state.MarkAsError(exception);
                        return (FlowResult<TOutput>)error;
                    }
            }
        }

        public static void LogException(ILogWriter log, Exception exception, FlowState state)
        {
            // Cancellation is logged at Debug rather than Error, since it is not treated as a
            // fault of the request.
            LogSeverity severity = exception is OperationCanceledException ? LogSeverity.Debug : LogSeverity.Error;
            LogHelper.Write(log, severity, "TLS", ExceptionLogMessageFormat, state, exception);
        }

        public const string DataflowMessageFormat = "Request processed only partially by dataflow ({0}).";

        public const string ExceptionLogMessageFormat = "An error occurred while processing request: {0}\n{1}";
    }
}
