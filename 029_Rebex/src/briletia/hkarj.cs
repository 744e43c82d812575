using System;
using System.Diagnostics.CodeAnalysis;

namespace briletia
{
    /// <summary>
    /// Contains common error handling procedures. Based on this procedures, inner protocols know how to react on error in outer protocol or application layer
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    internal class hkarj
    {
        public const string sastw = "Request processed only partially by dataflow ({0})."; 

        public const string unwoz = "An error occurred during processing request: {0}\n{1}";

        /// <summary>
        /// Log and handle exception.
        /// </summary>
        public static kiorn<TOutput> aqhru<TOutput>(Exception ex, lgbwp context, bswub log)
        {
            switch (ex)
            {
                // TLS 1.3 exceptions keep their alert in the result so the peer can be told the
                // alert; this case must stay before the general ones.
                case Rebex.Net.Tls13.Tls13Exception tlsException:
                    adkby(log, ex, context);
                    var method1_result = new hftyj(tlsException.Tls13Alert, tlsException, false);
                    // Every branch hands the exception to the context after logging it and before
                    // returning the result, so the context always records the failure.
                    context.fkodr(tlsException);
                    return (kiorn<TOutput>)method1_result;
                case bbloj processException:
                    adkby(log, processException, context);
                    var method2_result = (hftyj)new ugzvj(processException.Message, processException);
                    context.fkodr(processException);
                    return (kiorn<TOutput>)method2_result;
                default:
                    adkby(log, ex, context);
                    // Any other exception is converted straight into a result through the cast
                    // defined on that result type.
                    var method3_result = (hftyj)ex;
                    context.fkodr(ex);
                    return (kiorn<TOutput>)method3_result;
            }
        }

        /// <summary>
        /// Log exception.
        /// </summary>
        /// <param name="log">The logger.</param>
        /// <param name="ex">Exception for log.</param>
        /// <param name="context">Process context.</param>
        [SuppressMessage("ReSharper", "InconsistentNaming")]
        public static void adkby(bswub log, Exception ex, lgbwp context)
        {
            // All errors are logged under the TLS layer's name, whichever caller reports them.
            gfwws.dgyap(log, jgygo.Error, nameof(wcpdp), "An error occurred during processing request: {0}\n{1}", context, ex);
        }
    }
}
