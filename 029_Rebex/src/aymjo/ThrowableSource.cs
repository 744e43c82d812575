/*
 * Converts an exception raised while producing output into an error state for the dataflow. It
 * logs the failure first. It then builds a begnh and only afterwards passes the exception to
 * nextSourceOperation.cyiwp. The returned begnh becomes the gtekp<TOutput> result.
 */
using System;
using Rebex.Net.Tls13;

namespace aymjo
{
	internal class ThrowableSource
	{
		public static gtekp<TOutput> 
			ToErrorState<TOutput>(Exception ex, vkoll nextSourceOperation, krlpd log)
		{
			switch (ex)
			{
				// TLS 1.3 exceptions keep their alert code in the error state.
				case Tls13Exception tlsEx:
					LogError(log, ex, nextSourceOperation);
					var result =
						new begnh(tlsEx.Tls13Alert, tlsEx, false);
					nextSourceOperation.cyiwp(tlsEx);
					return result;
				// rnmxy exceptions are rewrapped as a drpja carrying the exception's message and
				// the exception itself.
				case rnmxy wrappedEx:
					LogError(log, wrappedEx, nextSourceOperation);
					var wrappedResult =
						(begnh)new drpja(
							wrappedEx.Message,
							wrappedEx);

					nextSourceOperation.cyiwp(wrappedEx);
					return wrappedResult;
				// Any other exception relies on a conversion from Exception to begnh.
				default:
					LogError(log, ex, nextSourceOperation);
					var unknownEx =
						(begnh)ex;

					nextSourceOperation.cyiwp(ex);
					return unknownEx;
			}
		}

		public static void LogError(krlpd log, Exception ex, vkoll nextSourceOperation)
		{
			// ProcessingErrorMessage has two placeholders, filled in order by nextSourceOperation
			// and the exception.
			qjone.wnyha(log, Rebex.LogLevel.Error, "TLS", ProcessingErrorMessage, nextSourceOperation, ex);
		}


		public const string PartialProcessingMessage = "Request processed only partially by dataflow ({0}).";
		public const string ProcessingErrorMessage = "An error occurred during processing request: {0}\n{1}";
	}
}
