/*
 * Builds the transform functions that turn alerts, handshake transition results and
 * application-data records into a channel message result for the request held in the data-flow
 * context. It also provides the filter that admits application data. When reference-counted
 * contexts are in use, the alert and application-data functions drop one reference on the context
 * before they emit.
 */
using System;
using System.Linq;
using Rebex.Net.DataFlow;
using Rebex.Net.Tls13.AlertProtocol;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.RecordProtocol.Processors;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.DataFlow.Nodes
{
    internal static class CreateChannelDataReceivedMessageNode
    {
        public static Func<Alert, Unit, IDataFlowContext, TransformFuncResultPair<Unit, Tls13Result<IChannelMessage>>> ChannelDataReceivedMessageFromAlertFunc(bool isRefCountedDataFlowContextUsed)
        {
            return (alert, _, context) =>
            {
                // The alert is wrapped as an error, so downstream receives a failed result instead
                // of a message.
                var error = new Tls13Error(alert);

                // This flag is fixed when the function is built, so the decrement happens on every
                // call or on none.
                if (isRefCountedDataFlowContextUsed)
                {
                    context.DecrementRef();
                }

                return TransformFuncResultPair.MakeResult
                (
                    Unit.Default,
                    error.ToTls13Result<IChannelMessage>()
                );
            };
        }

        public static Func<HandshakeTransitionResult, Unit, IDataFlowContext, TransformFuncResultPair<Unit, Tls13Result<IChannelMessage>>> ChannelDataReceivedMessageFromHandshakeTransitionResultFunc()
        {
            return (transitionResult, _, context) =>
            {
                // The same request object serves two roles: as a DataRequest it supplies the
                // reference count, and as the message it collects transition results.
                var request = context.Request as DataRequest;
                var message = request as IChannelDataReceivedMessage;
                message.HandshakeTransitionResults.Add(transitionResult);

                // Each transition result is appended, but only the call that finds RefCount at 1
                // emits the message. Earlier calls decrement the count and emit nothing. For
                // example, with RefCount 3, two calls bring it down to 1 with empty output, and
                // the third call emits the message holding all three results.
                if (request.RefCount > 1)
                {
                    request.DecrementRefCount();
                    return TransformFuncResultPair.MakeResult
                    (
                        Unit.Default,
                        Enumerable.Empty<Tls13Result<IChannelMessage>>()
                    );
                }

                return TransformFuncResultPair.MakeResult
                (
                    Unit.Default,
                    ((IChannelMessage)message).ToTls13Result()
                );
            };
        }

        public static Func<DeserializeRecordResult, Unit, IDataFlowContext, TransformFuncResultPair<Unit, Tls13Result<IChannelMessage>>> ChannelDataReceivedMessageFromApplicationDataFunc(bool isRefCountedDataFlowContextUsed)
        {
            return (deserializeResult, _, context) =>
            {
                // The message emitted is the pending receive request taken from the context. The
                // record contents are not read here.
                IChannelMessage message = context.Request as ReceiveDataRequest;

                if (isRefCountedDataFlowContextUsed)
                {
                    context.DecrementRef();
                }

                return TransformFuncResultPair.MakeResult
                (
                    Unit.Default,
                    message.ToTls13Result()
                );
            };
        }

        public static bool CanAcceptAppDataFunc(
            Tls13Result<DeserializeRecordResult> result,
            IDataFlowContext dataFlowContext)
        {
            // An error passes this filter only when it is marked as propagated.
            if (result.HasError)
            {
                return result.Error.IsErrorPropagated;
            }

            var recordResult = result.Value;
            // Only a complete record with the application-data content type is admitted.
            return
                recordResult.Type == DeserializeResultType.FullRecord
                && recordResult.ContentType == RecordProtocol.ContentType.ApplicationData;
        }
    }
}
