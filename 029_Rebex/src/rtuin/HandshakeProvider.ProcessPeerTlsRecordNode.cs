/*
 * Turns an exception raised while a dataflow request was processed into an error result, logging
 * it and reporting it to the request along the way.
 */
using System;
using Rebex.Net.Tls13;

namespace rtuin {
    internal class DataflowErrors {
        public const string PartiallyProcessedMessage = "Request processed only partially by dataflow ({0}).";
        public const string ErrorMessageFormat = "An error occurred during processing request: {0}\n{1}";

        /// <summary>
        /// Picks one of three conversions by exception type. Each branch logs, builds an mnnyq and
        /// passes the exception to request.qnclj before returning.
        /// </summary>
        public static slddj<TOutput> CreateErrorResult<TOutput>(Exception error, jzpyd request, knohp log) {
            mnnyq result;
            var tlsError = error as Tls13Exception;
            if (tlsError != null) {
                DataflowErrors.LogError(log, error, request);
                // The result keeps the exception's Tls13Alert.
                result = new mnnyq(tlsError.Tls13Alert, tlsError, false);
                request.qnclj(tlsError);
                return result;
            }
            var channelError = error as ellzg;
            if (channelError != null) {
                DataflowErrors.LogError(log, channelError, request);
                result = (mnnyq)new vrhfq(channelError.Message, channelError);
                request.qnclj(channelError);
                return result;
            }
            DataflowErrors.LogError(log, error, request);
            // Any other exception goes through mnnyq's explicit conversion.
            result = (mnnyq)error;
            request.qnclj(error);
            return result;
        }

        public static void LogError(knohp log, Exception error, jzpyd request) => ghkvo.hthnr(log, Rebex.LogLevel.Error, "TLS", DataflowErrors.ErrorMessageFormat, request, error);
    }
}
