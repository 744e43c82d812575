/*
 * Builds the dataflow step that writes a request's already-serialized buffer to the send channel
 * and passes the request on as the output message. On its first call, the returned function
 * chooses between a plain SendAllAsync path and a path through an IAsyncOperationResultChannel. It
 * then overwrites itself so later calls go straight to the chosen path. Every send is bounded by
 * the request's timeout and cancellation token. Each non-empty send is logged at Info level
 * according to its content type.
 */
using System;
using System.Threading.Tasks;

using Rebex.Net.Channels;
using Rebex.Net.Channels.Internal;
using Rebex.Net.DataFlow;
using Rebex.Net.Tls13.AlertProtocol;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.RecordProtocol;
using Rebex.Net.Tls13.Utils;
using Rebex.Tasks;
using Rebex.Utils;

namespace Rebex.Net.Tls13.DataFlow.Nodes
{
    internal static class SendRawDataNode
    {
        /// <summary>
        /// Carries the channel and log between calls. The constructor requires a log and a send
        /// channel but accepts a null async-result channel, which selects the plain send path.
        /// IsValid is true only when this constructor was used.
        /// </summary>
        internal struct SendNodeState
        {
            [ReadOnlyField]
            public ISendChannel SendChannel;
            [ReadOnlyField]
            public IAsyncOperationResultChannel AsyncOperationResultChannel;
            [ReadOnlyField]
            public ILog Log;
            [ReadOnlyField]
            public bool IsValid;
            public SendNodeState(ILog log, ISendChannel sendChannel, IAsyncOperationResultChannel asyncOperationResultChannel)
            {
                if (log == null)
                {
                    throw new ArgumentNullException("log");
                }

                if (sendChannel == null)
                {
                    throw new ArgumentNullException("sendChannel");
                }

                Log = log;
                SendChannel = sendChannel;
                AsyncOperationResultChannel = asyncOperationResultChannel;
                IsValid = true;
            }
        }

        /// <summary>
        ///     Creates a transform function which sends raw data to target channel.
        ///     Also creates direct channel to target for better performance in some cases.
        /// </summary>
        public static Func<SendDataRequest, SendNodeState, IDataFlowContext, Task<TransformFuncResultPair<SendNodeState, IChannelMessage>>>
            SendRawDataFunc(ISendChannel sendChannel, ILog logger)
        {
            if (sendChannel == null)
            {
                throw new ArgumentNullException("sendChannel");
            }

            if (logger == null)
            {
                throw new ArgumentNullException("logger");
            }

            // Declared before it is assigned so the lambda below can overwrite this captured
            // variable.
            Func<SendDataRequest, SendNodeState, IDataFlowContext, Task<TransformFuncResultPair<SendNodeState, IChannelMessage>>> sendFunc = null;
            sendFunc =
                (request, _, context) =>
                {
                    IAsyncOperationResultChannel asyncOperationResultChannel = null;
                    // With the toggle off, the async-result channel stays null and the plain
                    // SendAllAsync path is used.
                    if (Tls13FeatureToggles.AllowAsyncOperationResultInIO)
                    {
                        // The interface is looked up through IExtensionInterface first, and only
                        // if that yields nothing is the channel itself cast.
                        IExtensionInterface extensionInterface = sendChannel as IExtensionInterface;
                        if (extensionInterface != null)
                        {
                            asyncOperationResultChannel = extensionInterface.GetInterface<IAsyncOperationResultChannel>();
                        }
                        if (asyncOperationResultChannel == null)
                        {
                            asyncOperationResultChannel = sendChannel as IAsyncOperationResultChannel;
                        }
                    }

                    // Replacing the captured delegate means the selection and state construction
                    // run on the first call only. Later calls read the channel and log from the
                    // state argument they receive, so they depend on the caller passing back the
                    // SendNodeState returned in the first result pair.
                    sendFunc = asyncOperationResultChannel == null
                        ? new Func<SendDataRequest, SendNodeState, IDataFlowContext, Task<TransformFuncResultPair<SendNodeState, IChannelMessage>>>(sendTaskInner)
                        : new Func<SendDataRequest, SendNodeState, IDataFlowContext, Task<TransformFuncResultPair<SendNodeState, IChannelMessage>>>(sendAsyncOperationResultInner);

                    var state = new SendNodeState(logger, sendChannel, asyncOperationResultChannel);
                    return sendFunc(request, state, context);
                };

            // Every call, first or later, is wrapped by WaitAsync using the request's timeout and
            // cancellation token.
            return (request, state, context) =>
                sendFunc(request, state, context).WaitAsync(request.Timeout, request.CancellationToken);
        }

        private static async Task<TransformFuncResultPair<SendNodeState, IChannelMessage>>
            sendTaskInner(SendDataRequest request, SendNodeState state, IDataFlowContext context)
        {
            ArrayView<byte> remainingData = request.SystemBuffer;
            // An empty buffer is passed through without touching the channel or writing a log
            // entry.
            if (remainingData.IsEmpty)
            {
                return TransformFuncResultPair.MakeResult<IChannelMessage, SendNodeState>(state, request);
            }

            // ConfigureAwait(false) keeps the continuation off the captured synchronization
            // context.
            await state.SendChannel.SendAllAsync(remainingData).ConfigureAwait(continueOnCapturedContext: false);
            logSendOperation(state.Log, request);
            return TransformFuncResultPair.MakeResult<IChannelMessage, SendNodeState>(state, request);
        }

        private static async Task<TransformFuncResultPair<SendNodeState, IChannelMessage>>
            sendAsyncOperationResultInner(SendDataRequest request, SendNodeState state, IDataFlowContext context)
        {
            ArrayView<byte> remainingData = request.SystemBuffer;
            // An empty buffer is passed through without touching the channel or writing a log
            // entry.
            if (remainingData.IsEmpty)
            {
                return TransformFuncResultPair.MakeResult<IChannelMessage, SendNodeState>(state, request);
            }

            IAsyncOperationResultChannel channel = state.AsyncOperationResultChannel;
            // SendDataAsync returns how many bytes it accepted, which can be fewer than offered.
            // Example: with 100 bytes, 60 accepted gives 60 < 100, so the remaining 40 are sliced
            // and sent; if all 40 are accepted, 40 < 40 ends the loop.
            int counter = await channel.SendDataAsync(remainingData);
            while (counter < remainingData.Length)
            {
                remainingData = remainingData.Slice(counter);
                counter = await channel.SendDataAsync(remainingData);
            }

            logSendOperation(state.Log, request);
            return TransformFuncResultPair.MakeResult<IChannelMessage, SendNodeState>(state, request);
        }

        private static void logSendOperation(ILog log, SendDataRequest sendDataRequest)
        {
            // Returns early unless Info logging is enabled, which skips the content lookups below.
            if (!log.IsLogEnabled(LogLevel.Info))
            {
                return;
            }

            switch (sendDataRequest.ContentType)
            {
                case ContentType.ChangeCipherSpec:
                    log.Write(LogLevel.Info, "TLS", "CipherSpec:ChangeCipherSpec was sent.");
                    break;

                case ContentType.Alert:
                    // If Content holds no value or a non-Alert object, a generic alert message is
                    // logged instead.
                    var alert = sendDataRequest.Content.GetValueOrElse(null) as Alert;
                    if (alert != null)
                    {
                        if (log.IsLogEnabled(LogLevel.Info))
                        {
                            log.WriteFormat(LogLevel.Info, "TLS", "Alert:{0} was sent.", alert.GetAlertName());
                        }
                    }
                    else
                    {
                        log.Write(LogLevel.Info, "TLS", "Alert:Alert was sent.");
                    }
                    break;

                case ContentType.Handshake:
                    // If Content holds no value or another type, a generic handshake message is
                    // logged instead.
                    var hhMessageScheduleSchemePair =
                        sendDataRequest.Content.GetValueOrElse(null) as HandshakeMessageKeyScheduleResultPair;
                    if (hhMessageScheduleSchemePair != null)
                    {
                        if (log.IsLogEnabled(LogLevel.Info))
                        {
                            log.WriteFormat(LogLevel.Info, "TLS", "HandshakeMessage:{0} was sent.",
                                            hhMessageScheduleSchemePair.HandshakeMessageName);
                        }
                    }
                    else
                    {
                        log.Write(LogLevel.Info, "TLS", "HandshakeMessage:HandshakeMessage was sent.");
                    }
                    // Other content types, such as application data, produce no log entry.
                    break;
            }

        }
    }
}
