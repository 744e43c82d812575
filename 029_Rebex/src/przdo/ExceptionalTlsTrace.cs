using System;
using Rebex.Net.Tls13;
using _ = gp;

namespace przdo
{
	/// <summary>
	/// Converts and logs exceptions raised while processing a TLS request.
	/// </summary>
	internal class ExceptionalTlsTrace
	{
		/// <summary>
		/// An internal exception message indicating that the request was processed just partially in accordance with the dataflow expectation.
		/// </summary>
		public const string RequestProcessedDataflowPartially = "Request processed only partially by dataflow ({0}).";

		/// <summary>
		/// An internal exception message indicating an unexpected error that occurred during the processing a request.
		/// </summary>
		public const string ProcessUnexpectedError = "An error occurred during processing request: {0}\n{1}";

		/// <summary>
		/// Each branch logs the exception and adds it to the trace before returning it as an error
		/// outcome.
		/// </summary>
		public static ProcessingOutcome<TOutput> WrapExceptionToResult<TOutput>(Exception exception, TlsTrace trace, TlsLogger logger)
		{
			Tls13Exception tlsException = exception as Tls13Exception;
			if (tlsException != null)
			{
				LogException(logger, exception, trace);
				// A TLS 1.3 exception keeps its own alert in the resulting error.
				ProcessingError error = new ProcessingError(tlsException.Tls13Alert, tlsException, false);
				trace.AddException(tlsException);
				return error;
			}

			SyntaxParseException syntaxException = exception as SyntaxParseException;
			if (syntaxException != null)
			{
				LogException(logger, syntaxException, trace);
				// Syntax parse failures are rewrapped as TLS syntax exceptions that keep the parse
				// message and the original as inner exception.
				ProcessingError syntaxError = new Tls13SyntaxException(syntaxException.Message, syntaxException);
				trace.AddException(syntaxException);
				return syntaxError;
			}

			LogException(logger, exception, trace);
			// Any other exception converts implicitly to a processing error.
			ProcessingError unexpectedError = exception;
			trace.AddException(exception);
			return unexpectedError;
		}

		public static void LogException(TlsLogger logger, Exception exception, TlsTrace trace)
		{
			// Cancellation is logged at debug level because it is an expected way for processing
			// to end; everything else is an error.
			LogLevel level = exception is OperationCanceledException ? LogLevel.Debug : LogLevel.Error;
			LoggerExtensions.WriteFormat(logger, level, _.he(55376), _.he(42684), trace, exception);
		}
	}
}
