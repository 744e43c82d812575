/*
 * Turns an exception raised while processing a request into a ccgkt error result. On every path it
 * logs the exception first and then passes it to context.hmvky before returning.
 */
using Rebex.Net.Tls13;
using System;

namespace tvxml;

internal class egpcc
{
	public const string PartialProcessingMessage = "Request processed only partially by dataflow ({0}).";

	public const string ProcessingErrorMessage = "An error occurred while processing request: {0}\n{1}";

	public static depqz<TOutput> CreateErrorResult<TOutput>(Exception e, zdlwq context, gsypc logger)
	{
		// A Tls13Exception keeps its own alert in the result.
		if (e is Tls13Exception ex)
		{
			LogError(logger, e, context);
			ccgkt result = new ccgkt(ex.Tls13Alert, ex, false);
			context.hmvky(ex);
			return result;
		}
		// An ajvly exception is wrapped in a Tls13SyntaxException, which is then converted to
		// ccgkt.
		if (e is ajvly syntaxError)
		{
			LogError(logger, syntaxError, context);
			ccgkt result2 = new Tls13SyntaxException(syntaxError.Message, syntaxError);
			context.hmvky(syntaxError);
			return result2;
		}
		LogError(logger, e, context);
		ccgkt result3 = e;
		context.hmvky(e);
		return result3;
	}

	public static void LogError(gsypc logger, Exception ex, zdlwq context)
	{
		// Cancellation is logged at Debug level, and any other exception at Error level.
		fqkvi level = ((ex is OperationCanceledException) ? fqkvi.Debug : fqkvi.Error);
		jpoyj.znauw(logger, level, "TLS", ProcessingErrorMessage, context, ex);
	}
}
