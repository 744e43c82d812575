/*
 * Answers questions about a Tls13Error, which carries an optional exception, an optional alert, a
 * message and a propagation flag. It also turns the error into the exception a caller receives or
 * the alert sent to the peer. Most checks pattern-match the optional exception or alert and return
 * false when it is absent. Cancellation is split using the data request's own token: an
 * OperationCanceledException raised while that token is not cancelled counts as the user's own
 * cancellation.
 */
using System;

using Rebex.Net.DataFlow;
using Rebex.Net.Tls13.AlertProtocol;
using Rebex.Net.Tls13.Compatibility;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.Utils
{
    internal static class Tls13ErrorExtensions
    {
        public static bool IsReceiveChannelClosedError(this Tls13Error error)
        {
            if (error == null) throw new ArgumentNullException(nameof(error));
            return error.Exception.Match(
                ex => ex is Tls13ReceiveChannelClosedException,
                () => false);
        }

        public static bool IsDowngradeRequiredError(this Tls13Error error)
        {
            if (error == null) throw new ArgumentNullException(nameof(error));
            return error.Exception.Match(
                exception => exception is Tls13DowngradeRequiredException,
                () => false);
        }

        public static Exception PrepareExceptionForDataRequest(this Tls13Error error, DataRequest dataRequest)
        {
            if (error == null) throw new ArgumentNullException(nameof(error));
            Optional<Exception> currentException = error.Exception;

            // With no exception present, the message falls back to the alert's friendly text when
            // the error's message is null or empty.
            return
                 currentException.Match(
                    exception =>
                    {
                        // The data flow did not cancel, so the cancellation came from elsewhere
                        // and is passed on as it is, without wrapping.
                        if (exception is OperationCanceledException && !dataRequest.DataFlowCts.IsCancellationRequested)
                        {
                            return exception;
                        }
                        if (exception is Tls13DowngradeRequiredException)
                        {
                            return exception;
                        }

                        // Timeouts get their own exception; any other exception is wrapped
                        // together with the error's message and alert.
                        return exception.IsTimeoutException()
                             ? Tls13Exception.CreateTimeoutTls13Exception(exception)
                             : Tls13Exception.CreateGeneralTls13Exception(error.Message, exception, error.Alert);
                    },
                    () => Tls13Exception.CreateGeneralTls13Exception(
                        string.IsNullOrEmpty(error.Message) ? error.Alert.ToTlsFriendlyString() : error.Message,
                        null, error.Alert));
        }

        public static bool HasUserOperationCanceledException(this Tls13Error error, DataRequest dataRequest)
        {
            if (error == null) throw new ArgumentNullException(nameof(error));
            Optional<Exception> currentException = error.Exception;

            return currentException.Match(
                ex => ex is OperationCanceledException && !dataRequest.DataFlowCts.IsCancellationRequested, 
                () => false);
        }

        public static bool HasObjectDisposedException(this Tls13Error error)
        {
            if (error == null) throw new ArgumentNullException(nameof(error));
            Optional<Exception> currentException = error.Exception;

            return currentException.Match(
                ex => ex is ObjectDisposedException, 
                () => false);
        }

        public static bool HasOperationCanceledException(this Tls13Error error)
        {
            if (error == null) throw new ArgumentNullException(nameof(error));

            // Unlike HasUserOperationCanceledException, this ignores the data flow token and is
            // true for any cancellation.
            return error.Exception.IsSome && error.Exception.UnsafeGetValue() is OperationCanceledException;
        }

        public static bool IsCloseNotifyAlert(this Tls13Error error)
        {
            return error.Alert.Match(alert => alert.AlertDescription == AlertDescription.CloseNotify, () => false);
        }

        public static Alert PrepareAlertForRemoteSide(this Tls13Error error)
        {
            if (error == null) throw new ArgumentNullException(nameof(error));

            // A stored alert is sent as it is; otherwise a fatal alert is built, with a
            // description taken from the exception, or InternalError when there is no exception.
            return error.Alert.Match(
                savedAlert => savedAlert, 
                () =>
                {
                    AlertDescription alertDescription =
                        error.Exception.Match(exception => exception.GetTls13AlertDescription(),
                        () => AlertDescription.InternalError);

                    return new Alert(AlertLevel.Fatal, alertDescription);
                });
        }

        public static bool HasUnprocessedError(this Tls13Error error)
        {
            if (error == null) throw new ArgumentNullException(nameof(error));

            // True when the error has not been propagated and carries either no exception or one
            // that is not a cancellation, so a cancelled operation never counts as unprocessed.
            return !error.IsErrorPropagated && error.Exception.Match(exception => !(exception is OperationCanceledException), () => true);
        }

        public static bool IsRecordDecryptError(this Tls13Error error)
        {
            if (error == null) throw new ArgumentNullException(nameof(error));
            // A BadRecordMac alert marks a record that failed decryption.
            return error.Alert.Match(alert => alert.AlertDescription == AlertDescription.BadRecordMac, () => false);
        }

        public static bool IsTimeoutError(this Tls13Error error)
        {
            if (error == null) throw new ArgumentNullException(nameof(error));
            return error.Exception.IsSome ? error.Exception.UnsafeGetValue().IsTimeoutException() : false;
        }
    }
}
