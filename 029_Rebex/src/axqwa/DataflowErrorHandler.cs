using System;
using Rebex;
using Rebex.Net.Tls13;
namespace axqwa
{
   internal class DataflowErrorHandler
   {
public const string PartialProcessingMessage = "Request processed only partially by dataflow ({0}).";
public const string ErrorMessage = "An error occurred while processing request: {0}\n{1}";
/// <summary>
/// Handles the exceptions related to failing packet processing:
/// Tls13Exception, syntax exceptions and any other exception.
/// </summary>
/// <typeparam name="TOutput">Output of the block</typeparam>
/// <param name="ex">Thrown exception</param>
/// <param name="result">Request with the source packet</param>
/// <param name="logger">Logger for log information</param>
/// <returns>Result holding the error for the thrown exception</returns>
public static xyeyp<TOutput> HandleException<TOutput>(Exception ex, ojduh result, rsjzl logger) 
    {
        // Each branch logs the failure and records it on the request through kmyji before the
        // result is returned.
        if (ex is Tls13Exception tlsEx)
        {
            LogError(logger, ex, result);
            // The alert carried by the exception becomes the result, so the peer receives that
            // specific alert.
            mkwdn res = new mkwdn(tlsEx.Tls13Alert, tlsEx, false);
            result.kmyji(tlsEx);
            return res;
        }
        if (ex is muopf tlsSyntaxException)
        {
            LogError(logger, tlsSyntaxException, result);
            // Syntax errors are wrapped in a Tls13SyntaxException and converted to the result
            // type.
            mkwdn res2 = new Tls13SyntaxException(tlsSyntaxException.Message, tlsSyntaxException);
            result.kmyji(tlsSyntaxException);
            return res2;
        }
        LogError(logger, ex, result);
        // Any other exception is converted directly to mkwdn.
        mkwdn res3 = (mkwdn)ex;
        result.kmyji(ex);
        return res3;
    }
/// <summary>
/// Logs the exception thrown while processing the request.
/// </summary>
/// <param name="logger">Logger for log information</param>
/// <param name="ex">Thrown exception</param>
/// <param name="source">Processed request</param>
public static void LogError(rsjzl logger, Exception ex, ojduh source) 
    {
        // Cancellation is expected during shutdown, so it is logged at Debug level rather than
        // Error.
        LogLevel level = ((ex is OperationCanceledException) ? LogLevel.Debug : LogLevel.Error);
        rprsj.lpwni(logger, level, "TLS", ErrorMessage, source, ex);
    }
}
}
