/*
 * Reads one TLS record at a time from a receive channel into a pooled buffer. It reads the 5-byte
 * header first, then exactly as many body bytes as the header's length field announces.
 * ReceiveDataFunc builds the dataflow step. On its first call it picks either the
 * async-operation-result reader or the task-based reader, then replaces itself with that reader,
 * so later calls skip the detection. Both readers run the same loop and pass a ReceiveNodeState
 * between calls; the state records whether the first header, the only one whose legacy version is
 * checked, has been read. A closed channel or an unknown version yields an error result instead of
 * data.
 */
using System.Buffers;
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Rebex.Net.Channels;
using Rebex.Net.Channels.Internal;
using Rebex.Net.DataFlow;
using Rebex.Net.Tls13.AlertProtocol;
using Rebex.Net.Tls13.RecordProtocol;
using Rebex.Net.Tls13.RecordProtocol.Processors;
using Rebex.Net.Tls13.RecordProtocol.Readers;
using Rebex.Net.Tls13.Utils;
using Rebex.Tasks;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.DataFlow.Nodes
{
    /// <summary>
    /// Implements the actual step for receiving data.
    /// </summary>
    /// <seealso cref="Rebex.Net.DataFlow.TransformFuncResultPair{TState,TResult}"/>
    internal static class ReceiveRawDataNode
    {
        /// <summary>
        /// Minimal number of bytes to be received.
        /// </summary>
        /// <remarks>
        /// This is the minimal length of the TLS record header in the TLS record protocol.
        /// </remarks>
        private const int MIN_TO_BE_RECEIVED_BYTES = 5;

        /// <summary>
        /// Initial buffer for the record protocol.
        /// </summary>
        public const int DEFAULT_RECEIVE_BUFFER_SIZE_IN_BYTES = 16640;

        /// <summary>
        /// The big-endian record length sits in header bytes 3 and 4, after the content type byte
        /// and the two legacy version bytes.
        /// </summary>
        private const int RECORD_SIZE_FIRST_BYTE_POSITION = 3;

        private const int RECORD_SIZE_SECOND_BYTE_POSITION = RECORD_SIZE_FIRST_BYTE_POSITION + 1;

        /// <summary>
        /// The legacy version field sits in header bytes 1 and 2 and is read big-endian, and only
        /// for the first record.
        /// </summary>
        private const int RECORD_LEGACY_TLS_VERSION_FIRST_BYTE_POSITION = 1;

        private const int RECORD_LEGACY_TLS_VERSION_SECOND_BYTE_POSITION = RECORD_LEGACY_TLS_VERSION_FIRST_BYTE_POSITION + 1;

        /// <summary>
        /// Key under which the rejected header text is stored in the exception's Data dictionary.
        /// </summary>
        private const string TLS_DATA_KEY_IN_EXCEPTION = "TlsData";

        /// <summary>
        /// Encapsulates the initial state of the node.
        /// </summary>
        internal struct ReceiveNodeState
        {
            /// <summary>
            /// Indicates whether current instance of <see cref="ReceiveNodeState"/>
            /// is valid or default.
            /// </summary>
            [ReadOnlyField]
            public bool IsValid;

            /// <summary>
            /// Encapsulated form of <see cref="ReceiveChannel"/> which provides synchronous way for reading.
            /// </summary>
            [ReadOnlyField]
            public IAsyncOperationResultChannel AsyncOperationResultChannel;

            /// <summary>
            /// The channel for reading incoming data.
            /// </summary>
            [ReadOnlyField]
            public IReceiveChannel TaskChannel;

            /// <summary>
            /// Gets true if first receive operation was completed, false if not.
            /// </summary>
            [ReadOnlyField]
            public bool IsFirstReceiveCompleted;

            /// <summary>
            /// Initializes a new instance of the <see cref="ReceiveNodeState"/> struct.
            /// </summary>
            public ReceiveNodeState(IReceiveChannel receiveChannel, IAsyncOperationResultChannel asyncOperationResultChannel, bool isFirstReceiveCompleted)
            {
                // Only the receive channel is required, and the async channel may be null, which
                // is the case on the task-based path. Setting IsValid separates a constructed
                // state from default(ReceiveNodeState), which the readers return after the channel
                // closes.
                if (receiveChannel == null)
                    throw new ArgumentNullException("receiveChannel");
                IsValid = true;
                AsyncOperationResultChannel = asyncOperationResultChannel;
                TaskChannel = receiveChannel;
                IsFirstReceiveCompleted = isFirstReceiveCompleted;
            }
        }

        /// <summary>
        /// Creates function for receiving data.
        /// Whether it is gonna be used sync or async version of receive depends on feature toggle <see cref="Tls13FeatureToggles.AllowAsyncOperationResultInIO"/>.
        /// </summary>
        public static Func<ReceiveDataRequest, ReceiveNodeState, IDataFlowContext, Task<TransformFuncResultPair<ReceiveNodeState, Tls13Result<ArrayView<byte>>>>> ReceiveDataFunc(IReceiveChannel receiveChannel)
        {
            if (receiveChannel == null)
                throw new ArgumentNullException("receiveChannel");
            // Declared as null before assignment so the first-call lambda can overwrite this
            // captured variable with the chosen reader.
            Func<ReceiveDataRequest, ReceiveNodeState, IDataFlowContext, Task<TransformFuncResultPair<ReceiveNodeState, Tls13Result<ArrayView<byte>>>>> receiveFunc = null;

            // Runs only on the first call. It ignores the incoming state and starts from a fresh
            // one with IsFirstReceiveCompleted false, so the version check applies to the first
            // header.
            receiveFunc = (request, pair, context) =>
            {
                IAsyncOperationResultChannel operationChannel = null;
                // With the toggle off, operationChannel stays null and the task-based reader is
                // always chosen.
                if (Tls13FeatureToggles.AllowAsyncOperationResultInIO)
                {
                    // The extension interface lookup is tried first; a direct cast of the channel
                    // is the fallback when that lookup yields nothing.
                    IExtensionInterface extensionInterface = receiveChannel as IExtensionInterface;
                    if (extensionInterface != null)
                        operationChannel = extensionInterface.GetInterface<IAsyncOperationResultChannel>(); //if exists we are gonna use it
                    if (operationChannel == null)
                        //for the first time so we know for next iterations if the interface exists or not => lazy
                        operationChannel = receiveChannel as IAsyncOperationResultChannel; 
                }

                // Overwriting the captured delegate means every later call through the wrapper
                // below goes straight to the chosen reader with the caller's own state.
                receiveFunc = operationChannel == null ? receiveTaskInner : receiveAsyncOperationResultInner;
                ReceiveNodeState receiveNodeState = new ReceiveNodeState(receiveChannel, operationChannel, false);
                return receiveFunc(request,receiveNodeState, context);
            };

            // The wrapper reads receiveFunc anew at each call, so it picks up the replacement.
            // Each call is passed through WaitAsync with the request's timeout and cancellation
            // token.
            return (request, pair, context) => receiveFunc(request, pair, context).WaitAsync(request.Timeout, request.CancellationToken);
        }

        /// <summary>
        /// It reads data from <see cref="IReceiveChannel"/> with <see cref="AsyncOperationResultChannel"/>.
        /// </summary>
        private static async Task<TransformFuncResultPair<ReceiveNodeState, Tls13Result<ArrayView<byte>>>> receiveAsyncOperationResultInner(ReceiveDataRequest request, ReceiveNodeState state, IDataFlowContext context)
        {
            // Room for one header plus DEFAULT_RECEIVE_BUFFER_SIZE_IN_BYTES of body: 5 + 16640 =
            // 16645 bytes.
            const int RECEIVED_BUFFER_SIZE =
                MIN_TO_BE_RECEIVED_BYTES + DEFAULT_RECEIVE_BUFFER_SIZE_IN_BYTES;

            // The loop has two phases. While wasHeaderFetched is true it is filling the 5-byte
            // header. Once the header is full, leftToReceive is reset to the body length and the
            // flag is cleared, so the header branch runs only once per call.
            int leftToReceive = MIN_TO_BE_RECEIVED_BYTES;
            var wasHeaderFetched = true;
            // The rented array can be larger than requested, so the view is trimmed to exactly
            // the header plus 16640 bytes.
            var receiveBuffer = ArrayPool<byte>.Shared.Rent(RECEIVED_BUFFER_SIZE).Slice(0, RECEIVED_BUFFER_SIZE);
            int receivedDataLength = 0;
            var receiveBufferSegment = receiveBuffer.Slice(0, leftToReceive);
            var operationChannel = state.AsyncOperationResultChannel;

            while (leftToReceive > 0)
            {
                // A receive may return fewer bytes than the segment can hold, so the loop repeats
                // and narrows the segment past the bytes that arrived.
                int receivedBytes = await operationChannel.ReceiveDataAsync(receiveBufferSegment);
                receivedDataLength += receivedBytes;
                leftToReceive -= receivedBytes;
                // Zero bytes means the channel closed before the record was complete. The error
                // asks for all active channels to be closed, and the returned state is the
                // default, invalid one.
                if (receivedBytes == 0)
                {
                    var tlsError = new Tls13Error(Optional.None<Alert>(), new Tls13ReceiveChannelClosedException(), shouldCloseAllActiveChannels: true);
                    return TransformFuncResultPair.MakeResult(default(ReceiveNodeState), tlsError.ToTls13Result<ArrayView<byte>>());
                }
               
                receiveBufferSegment = receiveBufferSegment.Slice(receivedBytes);

                if (wasHeaderFetched && leftToReceive == 0)
                {
                    wasHeaderFetched = false;
                    // Only the connection's first header is version-checked. The state is marked
                    // as completed before the check, so even the error result carries the updated
                    // state.
                    if (!state.IsFirstReceiveCompleted)
                    {
                        state = new ReceiveNodeState(state.TaskChannel, state.AsyncOperationResultChannel, true);

                        // Example: bytes 0x03 0x03 at offsets 1 and 2 combine to 0x0303, and that
                        // value is checked against the ProtocolVersion enum.
                        if (!Tls13EnumHelper.IsDefined((ProtocolVersion)(ushort)(receiveBuffer[RECORD_LEGACY_TLS_VERSION_FIRST_BYTE_POSITION] << 8 | receiveBuffer[RECORD_LEGACY_TLS_VERSION_SECOND_BYTE_POSITION])))
                        {
                            var ptvResult = createTlsProtocolVersionError(receiveBuffer);
                            return TransformFuncResultPair.MakeResult(state, ptvResult);
                        }
                    }

                    // Example: length bytes 0x01 0x00 give 256, so 256 more bytes are read into
                    // offsets 5 to 260.
                    ushort receivedRecordLength =
                        (ushort)(receiveBuffer[RECORD_SIZE_FIRST_BYTE_POSITION] << 8 |
                            receiveBuffer[RECORD_SIZE_SECOND_BYTE_POSITION]);

                    // An invalid length stops reading right after the header, so only the 5 header
                    // bytes are returned as data.
                    if (!RecordHeader.IsValidRecordLength(receivedRecordLength))
                        break;
                   
                    leftToReceive = receivedRecordLength;
                    // The body goes directly after the header, so the returned view holds the
                    // whole record contiguously.
                    receiveBufferSegment = receiveBuffer.Slice(receivedDataLength, leftToReceive);
                }
            }
            // MinRequiredBytes is cleared here; CanAcceptFunc checks it when deciding whether to
            // take the request again.
            request.MinRequiredBytes = 0;
            // The view starts at offset 0 and spans header plus body, e.g. 5 + 256 = 261 bytes.
            Tls13Result<ArrayView<byte>> receivedData = receiveBuffer.Slice(0, receivedDataLength).ToTls13Result();
            return TransformFuncResultPair.MakeResult(state, receivedData);
        }

        /// <summary>
        /// It reads data from <see cref="IReceiveChannel"/> using its task-based receive.
        /// </summary>
        private static async Task<TransformFuncResultPair<ReceiveNodeState, Tls13Result<ArrayView<byte>>>> receiveTaskInner(ReceiveDataRequest request, ReceiveNodeState state, IDataFlowContext context)
        {
            // Mirrors receiveAsyncOperationResultInner step for step; only the receive call and
            // its awaiting differ.
            const int RECEIVED_BUFFER_SIZE =
                MIN_TO_BE_RECEIVED_BYTES + DEFAULT_RECEIVE_BUFFER_SIZE_IN_BYTES;

            int leftToReceive = MIN_TO_BE_RECEIVED_BYTES;
            var wasHeaderFetched = true;
            var receiveBuffer = ArrayPool<byte>.Shared.Rent(RECEIVED_BUFFER_SIZE).Slice(0, RECEIVED_BUFFER_SIZE);
            int receivedDataLength = 0;
            var receiveBufferSegment = receiveBuffer.Slice(0, leftToReceive);

            while (leftToReceive > 0)
            {
                // ConfigureAwait(false) lets the continuation run without returning to the
                // captured synchronization context.
                int receivedBytes = await state.TaskChannel.ReceiveAsync(receiveBufferSegment).ConfigureAwait(false);
                receivedDataLength += receivedBytes;
                leftToReceive -= receivedBytes;
                if (receivedBytes == 0)
                {
                    var tlsError = new Tls13Error(Optional.None<Alert>(), new Tls13ReceiveChannelClosedException(), shouldCloseAllActiveChannels: true);
                    return TransformFuncResultPair.MakeResult(default(ReceiveNodeState), tlsError.ToTls13Result<ArrayView<byte>>());
                }

                receiveBufferSegment = receiveBufferSegment.Slice(receivedBytes);

                if (wasHeaderFetched && leftToReceive == 0)
                {
                    wasHeaderFetched = false;
                    if (!state.IsFirstReceiveCompleted)
                    {
                        state = new ReceiveNodeState(state.TaskChannel, state.AsyncOperationResultChannel, true);

                        if (!Tls13EnumHelper.IsDefined((ProtocolVersion)(ushort)(receiveBuffer[RECORD_LEGACY_TLS_VERSION_FIRST_BYTE_POSITION] << 8 | receiveBuffer[RECORD_LEGACY_TLS_VERSION_SECOND_BYTE_POSITION])))
                        {
                            var ptvResult = createTlsProtocolVersionError(receiveBuffer);

                            return TransformFuncResultPair.MakeResult(state, ptvResult);
                        }
                    }

                    ushort receivedRecordLength =
                        (ushort)(receiveBuffer[RECORD_SIZE_FIRST_BYTE_POSITION] << 8 |
                            receiveBuffer[RECORD_SIZE_SECOND_BYTE_POSITION]);

                    // As in the other reader, an invalid length ends the loop with just the header
                    // in the result.
                    if (!RecordHeader.IsValidRecordLength(receivedRecordLength))
                        break;

                    leftToReceive = receivedRecordLength;
                    receiveBufferSegment = receiveBuffer.Slice(receivedDataLength, leftToReceive);
                }
            }

            request.MinRequiredBytes = 0;
            Tls13Result<ArrayView<byte>> receivedData = receiveBuffer.Slice(0, receivedDataLength).ToTls13Result();
            return TransformFuncResultPair.MakeResult(state, receivedData);
        }

        /// <summary>
        /// Indicates whether node can accepts new request.
        /// </summary>
        /// <param name="dataRequest">Actual request.</param>
        /// <param name="dataFlowContext">Context for dataflow node.</param>
        /// <returns>True if accepts, false if not.</returns>
        public static bool CanAcceptFunc(Tls13Result<ReceiveDataRequest> dataRequest, IDataFlowContext dataFlowContext)
        {
            // Accepts a request that carries an error, still needs bytes, or has no partly
            // processed record fragment pending. It declines only when no bytes are required and a
            // fragment is still unprocessed.
            return dataRequest.HasError
                   || dataRequest.Value.MinRequiredBytes > 0
                   || !dataRequest.Value.HasUnprocessedRecordFragment;
        }

        /// <summary>
        /// Builds a protocol_version alert error and attaches the first four header bytes, decoded
        /// as ASCII, to the exception's Data so the raw header can be inspected.
        /// </summary>
        private static Tls13Result<ArrayView<byte>> createTlsProtocolVersionError(ArrayView<byte> dataRequestReceiveBuffer)
        {
            const AlertDescription ALERT_DESCRIPTION = AlertDescription.ProtocolVersion;

            var tlsError = Tls13Error.CreateWithTls13Exception(ALERT_DESCRIPTION.ToString(), ALERT_DESCRIPTION, null);

            string header = 
                EncodingTools.ASCII.GetString(dataRequestReceiveBuffer.AsArray(), 0, 4);

            // Match runs the setter only when the error holds an exception, and the cast assumes
            // that exception is a TlsException.
            tlsError.Exception.Match(exception => ((TlsException) exception).Data[TLS_DATA_KEY_IN_EXCEPTION] = header, () => { });
            return tlsError; 
        }
    }
}
