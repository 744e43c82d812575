/*
 * Turns an exception raised while processing a TLS 1.3 data request into a Tls13Error result. In
 * every branch it logs the failure at Error level and stores an exception on the request before
 * returning the error.
 */
using System;
using Rebex.Net.DataFlow;
using Rebex.Net.Tls13.Utils;

namespace Rebex.Net.Tls13.DataFlow.Nodes
{
    internal class TlsTransformNode
    {
        public const string REQUEST_ALREADY_COMPLETED_ERROR_FORMAT_MESSAGE =
            "Request processed only partially by dataflow ({0}).";

        public const string ERROR_DURING_PROCESSING_REQUEST_FORMAT_MESSAGE =
            "An error occurred during processing request: {0}\n{1}";

        /// <summary>
        ///     Creates a TLS 1.3 error from the raised exception, logs it and stores the exception in the request.
        /// </summary>
        /// <remarks>
        ///     When a TLS 1.3 exception or input buffer syntax error is thrown,
        ///     this exception will be converted to a TLS 1.3 error.
        /// </remarks>
        public static Tls13Result<TOutput> CreateTls13Error<TOutput>(
            Exception raisedException, IDataRequest dataRequest, Rebex.ILog log)
        {
            // There are three cases. A Tls13Exception keeps its own alert. A PacketStreamException
            // is wrapped into a Tls13SyntaxException. Any other exception is cast to Tls13Error
            // directly.
            var tlsException = raisedException as Tls13Exception;
            var packetStreamException = raisedException as IO.PacketStreamException;

            if (tlsException != null)
            {
                LogError(log, raisedException, dataRequest);

                var result = new Tls13Error(tlsException.Tls13Alert, tlsException, false);

                dataRequest.StoreException(tlsException);

                return result;
            }
            else if (packetStreamException != null)
            {
                LogError(log, packetStreamException, dataRequest);

                // The result is built from the wrapping syntax exception, but the request stores
                // the original packet-stream exception.
                Tls13Exception tls13Exception = new Tls13SyntaxException(packetStreamException.Message,
                                                                         packetStreamException);
                var result = (Tls13Error)tls13Exception;

                dataRequest.StoreException(packetStreamException);
                return result;
            }
            else
            {
                LogError(log, raisedException, dataRequest);

                // This cast converts any exception type outside the two cases handled above.
                var result = (Tls13Error)raisedException;

                dataRequest.StoreException(raisedException);

                return result;
            }
        }

        /// <summary>
        /// Fills the format template with the request as {0} and the exception as {1}, and writes
        /// the message under the "TLS" category.
        /// </summary>
        public static void LogError(Rebex.ILog log, Exception ex, IDataRequest dataRequest)
        {
            log.WriteFormat(
                LogLevel.Error, "TLS",
                ERROR_DURING_PROCESSING_REQUEST_FORMAT_MESSAGE, dataRequest, ex);
        }
    }
}
