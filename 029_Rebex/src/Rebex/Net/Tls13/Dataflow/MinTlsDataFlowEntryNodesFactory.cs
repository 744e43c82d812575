/*
 * Builds per-connection TLS 1.3 data flow pipelines out of node functions and wires them into a
 * TlsSimpleDataFlowChannel. The constructor creates serializers, deserializers and reader pools
 * once, and every flow created by this instance shares them. CreateTlsDataFlow assembles a receive
 * closure, a send closure and a handshake-controller callback. The receive closure reads records
 * until the shared ProcessRecordState is marked completed, dispatching each record by content
 * type. The send closure serializes and writes one request. Both closures turn failures into
 * Tls13Result errors routed through error nodes whose callback does nothing, and disposal releases
 * the shared components so further CreateTlsDataFlow calls throw.
 */
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.HandshakeProtocol.Processors;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.RecordProtocol.Processors;
using Rebex.Utils;
using Rebex.Net.Tls13.Utils;
using System;
using System.Threading.Tasks;
using Rebex.Net.Channels;
using Rebex.Net.Tls13.DataFlow.Nodes;
using Rebex.Net.Tls13.AlertProtocol;
using Rebex.Net.Tls13.AlertProtocol.Processors;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.RecordProtocol;
using Rebex.Tasks;
using Rebex.Utils.Functional;
using System.Linq;
using Rebex.Net.DataFlow;
using Rebex.Utils.Pool;

namespace Rebex.Net.Tls13.DataFlow
{
    /// <summary>
    /// TLS data flow factory with minimal functional configuration.
    /// Use the implementation for testing purposes only. It doesn't meet
    /// the requirements of TLS 1.3.
    /// </summary>
    internal class MinTlsDataFlowEntryNodesFactory
    : ITlsDataFlowEntryNodesFactory, IAsyncDisposable
    {
        #region Fields
        /// <summary>
        /// Passed to DefaultPool as its size for the contexts rented by requests that are neither
        /// Receive nor Send; each flow gets its own pool.
        /// </summary>
        private const int DATAFLOWCONTEXT_LOCAL_POOL_SIZE = 5;
        /// <summary>
        /// Passed to Reinit of every rented context, together with the pool it was rented from.
        /// </summary>
        private const int DATAFLOWCONTEXT_INITIAL_REF_COUNT = 1;

        /// <summary>
        /// Set only after DoDisposeAsync has finished; ThrowIfDisposed checks it at the start of
        /// CreateTlsDataFlow.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// One serializer instance, seeded with a RandomBytesGenerator, is shared by the send side
        /// of every flow this factory creates.
        /// </summary>
        private readonly RecordSerializer _recordSerializer;
        /// <summary>
        /// Used by the record deserializer only; the handshake deserializers get their own pool,
        /// and each pool is disposed separately.
        /// </summary>
        private readonly IBigEndianReaderPool _bigEndiandReaderPoolForRecordSerializer;
        private readonly RecordDeserializer _recordDeserializer;
        /// <summary>
        /// Supplied by the caller, yet DoDisposeAsync disposes it, so the factory takes over its
        /// lifetime.
        /// </summary>
        private readonly IHandshakeConnectionStateFactory _handshakeConnectionStateFactory;
        private readonly IBigEndianReaderPool _bigEndiandReaderPoolForHandshakeSerializer;
        private readonly IHandshakeMessageDeserializer _handshakeMessageDeserializer;
        private readonly IHandshakeStateMachineDescriptor _handshakeStateMachineDescriptor;
        private readonly AlertDeserializer _alertDeserializer;
        private readonly AlertSerializer _alertSerializer;

        /// <summary>
        /// Held in a static field so the pool built in each CreateTlsDataFlow call receives the
        /// same delegate instance.
        /// </summary>
        private static readonly Func<DataFlowContext> createUninitializedDataFlowContextFunc
            = DataFlowContext.CreateUninitializedInstance;

        /// <summary>
        /// Ignores both the error and the context and returns a completed task; it serves as the
        /// error callback for the channel data and for every ProcessTls13ErrorNode built here.
        /// </summary>
        private static readonly Func<Tls13Error, IDataFlowContext, Task> _fastFailErrorFunc
            = (error, context) => TaskTools.CompletedTask;
        #endregion

        /// <summary>
        /// The default instance of the minimal TLS data flow entry nodes factory.
        /// </summary>
        public static ITlsDataFlowEntryNodesFactory Default
        {
            // Returns one static instance, so DisposeAsync on it makes CreateTlsDataFlow throw for
            // every caller that uses Default.
            get { return _default; }
        }
        /// <summary>
        /// Built once with a plain HandshakeConnectionStateFactory when the type is initialised.
        /// </summary>
        private static readonly ITlsDataFlowEntryNodesFactory _default
            = new MinTlsDataFlowEntryNodesFactory(new HandshakeConnectionStateFactory());

        /// <param name="handshakeConnectionStateFactory">Use this parameter if you need to set a custom factory to handle handshake protocol </param>
        public MinTlsDataFlowEntryNodesFactory(IHandshakeConnectionStateFactory handshakeConnectionStateFactory)
        {
            // Checked before any component is created, so a null argument leaves nothing to
            // dispose.
            if (handshakeConnectionStateFactory == null)
            {
                throw new ArgumentNullException(nameof(handshakeConnectionStateFactory));
            }

            // record serializer components
            _recordSerializer = new RecordSerializer(new RandomBytesGenerator());
            // Each call to createBigEndianReaderPool yields a new pool; the record pool is handed
            // to the deserializer on the next line.
            _bigEndiandReaderPoolForRecordSerializer = createBigEndianReaderPool();
            _recordDeserializer = new RecordDeserializer(_bigEndiandReaderPoolForRecordSerializer);
            _handshakeConnectionStateFactory = handshakeConnectionStateFactory;

            // handshake deserializer components
            _bigEndiandReaderPoolForHandshakeSerializer = createBigEndianReaderPool();
            // The handshake pool goes into the selector and into every per-type deserializer it
            // contains.
            _handshakeMessageDeserializer = createHandshakeDeserializer(_bigEndiandReaderPoolForHandshakeSerializer);

            // alert protocol components
            _alertDeserializer = new AlertDeserializer();
            _alertSerializer = new AlertSerializer();

            // Every flow built by this factory uses this disabled descriptor for handshake message
            // processing.
            _handshakeStateMachineDescriptor = new DisabledHandshakeStateMachineDescriptor();
        }

        /// <summary>
        /// Maps ten handshake message types to their deserializers inside a
        /// HandshakeMessageDeserializerSelector; one ExtensionMessagesRules instance and one reader
        /// pool are shared by the selector and all entries.
        /// </summary>
        private static IHandshakeMessageDeserializer createHandshakeDeserializer(IBigEndianReaderPool bigEndiandReaderPoolForHandshakeSerializer)
        {
            var extensionMessagesRules = new ExtensionMessagesRules();

            return new HandshakeMessageDeserializerSelector(
                new System.Collections.Generic.Dictionary<HandshakeMessageType, IHandshakeMessageDeserializer>()
            {
                { HandshakeMessageType.Certificate, new CertificateDeserializer(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer) },
                { HandshakeMessageType.CertificateRequest, new CertificateRequestDeserializer(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer) },
                { HandshakeMessageType.CertificateVerify, new CertificateVerifyDeserializer(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer) },
                { HandshakeMessageType.ClientHello, new ClientHelloDeserializer(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer) },
                { HandshakeMessageType.ServerHello, new ServerHelloDeserializer(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer) },
                { HandshakeMessageType.EncryptedExtensions, new EncryptedExtensionsDeserializer(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer) },
                { HandshakeMessageType.EndOfEarlyData, new EndOfEarlyDataDeserializer(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer) },
                { HandshakeMessageType.Finished, new FinishedDeserializer(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer) },
                { HandshakeMessageType.KeyUpdate, new KeyUpdateDeserializer(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer) },
                { HandshakeMessageType.NewSessionTicket, new NewSessionTicketDeserializer(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer) },
            },
                extensionMessagesRules,
                bigEndiandReaderPoolForHandshakeSerializer);
        }

        /// <summary>
        /// Reads the feature toggle on each call; both pools are created in the constructor, so
        /// they follow the toggle's value at construction time.
        /// </summary>
        private static IBigEndianReaderPool createBigEndianReaderPool()
        {
            // When the toggle is on, readers come from a PacketStreamPool; otherwise a
            // DisabledPacketStreamPool is returned.
            if (Tls13FeatureToggles.UsePacketStreamPool)
            {
                return new PacketStreamPool();
            }
            return new DisabledPacketStreamPool();
        }

        #region factory
        /// <summary>
        /// See ITlsDataFlowEntryNodesFactory.CreateTlsDataFlow
        /// </summary>
        public TlsDataFlowEntryNodes CreateTlsDataFlow(
            IChannel lowerLayerChannel,
            int tlsConnectionId,
            ILog log,
            Tls13ChannelSettings channelSettings)
        {
            // Runs before the argument checks, so a disposed factory reports disposal even when
            // arguments are null.
            ThrowIfDisposed();
            #region check args
            if (lowerLayerChannel == null)
            {
                throw new ArgumentNullException(nameof(lowerLayerChannel));
            }
            if (log == null)
            {
                throw new ArgumentNullException(nameof(log));
            }
            if (channelSettings == null)
            {
                throw new ArgumentNullException(nameof(channelSettings));
            }
            #endregion

            // Flow-local variables captured by the closure below: each is created on the first
            // request of its type and reused for all later ones on this flow, and neither comes
            // from the pool.
            DataFlowContext _singletonReceiveDataFlowContext = null;
            DataFlowContext _singletonSendDataFlowContext = null;
            // The pool belongs to this flow only and serves every request type other than Receive
            // and Send.
            var dataflowContextPool = new DefaultPool<DataFlowContext>(
                DATAFLOWCONTEXT_LOCAL_POOL_SIZE,
                createUninitializedDataFlowContextFunc);

            // Picks a context by request type. For example, the first Receive request creates a
            // SingletonDataFlowContext and a second Receive gets that same object back, while any
            // other request type rents a pooled context and reinitialises it for the request, with
            // no history, a reference count of 1 and a link back to the pool.
            Func<IDataRequest, IDataFlowContext> getDataFlowContext = (dataRequest) =>
                {
                    switch (dataRequest.RequestType)
                    {
                        // Receive and Send both build their singleton through
                        // createSingletonSendDataFlowContext; the ?? keeps an already created
                        // context.
                        case DataRequestType.Receive:
                            _singletonReceiveDataFlowContext
                                = _singletonReceiveDataFlowContext
                                  ?? createSingletonSendDataFlowContext(tlsConnectionId, log, dataRequest);
                            return _singletonReceiveDataFlowContext;
                        case DataRequestType.Send:
                            _singletonSendDataFlowContext
                                = _singletonSendDataFlowContext
                                  ?? createSingletonSendDataFlowContext(tlsConnectionId, log, dataRequest);
                            return _singletonSendDataFlowContext;
                        // A rented context is reinitialised on every rent, so no request data from
                        // an earlier use is kept.
                        default:
                            var result = dataflowContextPool.Rent();
                            result.Reinit(
                                tlsConnectionId,
                                networkProtocol: "TLS 1.3",
                                request: dataRequest,
                                dataFlowHistoryEnabled: false,
                                log: log,
                                initialRefCount: DATAFLOWCONTEXT_INITIAL_REF_COUNT,
                                pool: dataflowContextPool);
                            return result;
                    }
                };

            // handshake
            IHandshakeConnectionState handshakeInitialState;
            // Any role other than Client, not only Server, gets the server initial state.
            if (channelSettings.Role != EndPointRole.Client)
            {
                handshakeInitialState = _handshakeConnectionStateFactory.CreateServerInitialState(tlsConnectionId, channelSettings.ScopedServices, log);
            }
            else
            {
                handshakeInitialState = _handshakeConnectionStateFactory.CreateClientInitialState(tlsConnectionId, channelSettings.ScopedServices, log);
            }

            // networking nodes
            var receiveRawDataNode = ReceiveRawDataNode.ReceiveDataFunc(lowerLayerChannel);
            // Both raw nodes wrap the same lower-layer channel; only the send node also takes the
            // log.
            var sendRawDataNode = SendRawDataNode.SendRawDataFunc(lowerLayerChannel, log);

            // package serializer
            var serializeRecordNode = RecordSerializerNode.SerializeRecordFunc(_recordSerializer, channelSettings, log);

            // package deserializer
            var deserializeRecordNode = RecordDeserializerNode.ParseRecordFunc(_recordDeserializer, log);

            // Tls error processor
            var tlsConnection = new TlsSimpleDataFlowChannel(new TlsDataFlowChannelData(
                tlsConnectionId,
                () => TaskTools.CompletedTask,
                getDataFlowContext,
                _fastFailErrorFunc,
                channelSettings,
                log));

            // handshake
            var processHandshakeMessageNode = HandshakeProcessMessageNode.ProcessMessageFunc(
                handshakeInitialState,
                _handshakeConnectionStateFactory,
                _handshakeStateMachineDescriptor);

            // One downgrade state, chosen by role, is shared by the receive-side and send-side
            // downgrade nodes, so both see the same decision.
            var tlsVersionDowngradeState
                = Compatibility.DataFlow.DowngradeStateBase.CreateDowngradeState(channelSettings.Role);
            var tlsVersionDowngradeNodeReceive =
                Compatibility.DataFlow.TlsVersionDowngradeNode
                                      .TlsDowngradeRequiredReceive(tlsVersionDowngradeState);
            var tlsVersionDowngradeNodeSend
                = Compatibility.DataFlow.TlsVersionDowngradeNode
                                    .TlsDowngradeRequiredSend(tlsVersionDowngradeState);

            // The handshake controller below reads this value through UnsafeGetValue, so an empty
            // TlsConnectionInfo is stored first when none is present.
            if (channelSettings.ScopedServices.TlsConnectionInfo.IsNone)
            {
                channelSettings.ScopedServices.TlsConnectionInfo = new TlsConnectionInfo();
            }
            // The controller calls back into the channel through
            // ProcessHandshakeControllerRequest; the channel's own ports are only set at the end
            // of this method.
            var handshakeController = new HandshakeController(
                tlsConnection,
                tlsConnection.ProcessHandshakeControllerRequest,
                channelSettings.Role,
                channelSettings.ScopedServices.TlsConnectionInfo.UnsafeGetValue(),
                true);

            // The alert deserializer turns a record into an Alert result, and processAlertNode
            // then runs it through the shared error processor with the no-op callback and the
            // alert serializer.
            var deserializeAlertNode
                = AlertNode.DeserializeAlertFunc(_alertDeserializer, log);
            var processAlertNode
                = ProcessTls13ErrorNode.ProcessErrorFunc<Alert>(tlsConnection, _fastFailErrorFunc, _alertSerializer, log);

            // The false argument is passed as it stands to the application data message node.
            var createDataReceivedMessageFromAppDataNode
                = CreateChannelDataReceivedMessageNode.ChannelDataReceivedMessageFromApplicationDataFunc(false);

            // deserialize handshake
            var handshakeDeserializerNode = HandshakeDeserializerNode.DeserializeFunc(_handshakeMessageDeserializer, log);

            // send handshake message
            var handshakeSendMessageNode = HandshakeSendMessageNode.SendMessagesFunc(tlsConnection);

            // when the alert is received and it's processed, the channel
            // must be notified that alert arrived.
            var createDataReceivedMessageFromAlertProcessingResultNode
                = CreateChannelDataReceivedMessageNode.ChannelDataReceivedMessageFromAlertFunc(
                    nodeMustProvideAnResult: false);

            var createDataReceivedMessageFromHandshakeTransitionResultNode
                = CreateChannelDataReceivedMessageNode.ChannelDataReceivedMessageFromHandshakeTransitionResultFunc();

            // The lambda reads handshakeController.HandshakeTask each time the validator calls it,
            // not once at creation.
            var fullRecordValidatorNode
                = RecordValidatorNode.CreateCheckFullRecordFunc(() =>
                    handshakeController.HandshakeTask);

            // return the generic error processing method for the specific T
            var processRecordSendError
                = ProcessTls13ErrorNode.ProcessErrorFunc<IChannelMessage>(tlsConnection, _fastFailErrorFunc, _alertSerializer, log);

            // processSecureReceiveError - whether the error comes from handshake and/or application data receive
            var processSecureReceiveError
                = ProcessTls13ErrorNode.ProcessErrorFunc<IChannelMessage>(tlsConnection, _fastFailErrorFunc, _alertSerializer, log);

            // singleton state for receive-line operations
            var processRecordState = new ProcessRecordState();

            // Bundles every receive-side node with the single ProcessRecordState. Note the
            // parameter mapping as it stands: the alert deserializer goes in as processAlertNode
            // and the Alert error processor as processAlertErrorNode, and processAlertRecordAsync
            // calls them in that order.
            var receiveOperationState = new ReceiveOperationState(
                log: log,
                receiveRawDataNode: receiveRawDataNode,
                recordDeserializerNode: deserializeRecordNode,
                fullRecordValidatorNode: fullRecordValidatorNode,
                handshakeDeserializerNode: handshakeDeserializerNode,
                processHandshakeMessageNode: processHandshakeMessageNode,
                handshakeSendMessageNode: handshakeSendMessageNode,
                processReceiveErrorNode: processSecureReceiveError,
                processAlertNode: deserializeAlertNode,
                processAlertErrorNode: processAlertNode,
                createDataReceivedMessageFromAlertNode: createDataReceivedMessageFromAlertProcessingResultNode,
                createDataReceivedMessageFromHandshakeNode: createDataReceivedMessageFromHandshakeTransitionResultNode,
                createDataReceivedMessageFromAppDataNode: createDataReceivedMessageFromAppDataNode,
                tlsDowngradeNodeReceive: tlsVersionDowngradeNodeReceive,
                tlsDowngradeNodeSend: tlsVersionDowngradeNodeSend,
                processRecordState: processRecordState);


            // data flow
            var doReceiveFunc = createRawReceiveFunc(receiveOperationState);
            // The send closure keeps its own SendNodeState, separate from all receive-side state.
            var doSendFunc = createRawSendFunc(log, serializeRecordNode, sendRawDataNode, processRecordSendError);
            // Handshake messages fed in by the controller go through processHandshakeMessage with
            // the same receiveOperationState, so they share process and send states with the
            // receive loop.
            var handshakeControllerRequestFunc = createProcessHandshakeMessageFunc(receiveOperationState);

            // Groups the controller and the three functions that the channel calls into.
            var channelParameters = new TlsSimpleDataFlowChannel.TlsIoPorts(
                handshakeController,
                doReceiveFunc,
                doSendFunc,
                handshakeControllerRequestFunc);
            
            // The channel was created before the nodes that depend on it (controller, error nodes,
            // handshake sender); setting the ports here connects it to those nodes, so this must
            // run before the flow is used.
            tlsConnection.SetTlsIOPorts(channelParameters);

            // The channel fills two entry slots, and the shared ProcessRecordState is exposed
            // alongside the controller.
            return new TlsDataFlowEntryNodes(tlsConnection, tlsConnection, handshakeController, processRecordState);
        }

        /// <summary>
        /// Creates the non-pooled context used for both the Receive and the Send singletons of a
        /// flow.
        /// </summary>
        private static SingletonDataFlowContext createSingletonSendDataFlowContext(int tlsConnectionId, ILog log, IDataRequest dataRequest)
        {
            return new SingletonDataFlowContext(
                tlsConnectionId,
                networkProtocol: "TLS 1.3",
                request: dataRequest,
                dataFlowHistoryEnabled: false,
                log: log);
        }

        /// <summary>
        /// Returns the receive closure. The raw receive, record deserializer and validator states
        /// live in this closure, so each call continues from the transform states left by the
        /// previous call on the same flow.
        /// </summary>
        private static Func<Tls13Result<ReceiveDataRequest>, IDataFlowContext, Task<Tls13Result<IChannelMessage>>> createRawReceiveFunc(ReceiveOperationState receiveOperationState)
        {
            // handshake controller is not used because of args.Handshake protocol message handling
            var receiveRawNodeState = new ReceiveRawDataNode.ReceiveNodeState();
            // Both start as null, so the first call passes null states to the deserializer and
            // validator nodes.
            RecordDeserializerNode.DeserializerState deserializeDataRecordNodeState = null;
            DeserializeRecordResult fullRecordValidatorState = null;
            // This is the one ProcessRecordState also held by receiveOperationState, so every
            // handler below writes its result into the same object.
            var recordStateResult = receiveOperationState.ProcessRecordState;
            return async (request, context) =>
            {
                // Resets the shared state so a channel message left by a previous receive is never
                // returned again.
                recordStateResult.IsCompleted = false;
                recordStateResult.ChannelMessage = null;

                try
                {
                    // Starts as a success wrapping the shared state, which lets the loop condition
                    // run before any handler has replaced it.
                    Tls13Result<ProcessRecordState> processResult = recordStateResult;
                    // Reads and handles one record per pass and repeats while the result is a
                    // success that is not yet completed. For example, a ChangeCipherSpec record
                    // leaves IsCompleted false and the loop reads another record, while an
                    // ApplicationData record sets it true and ends the loop.
                    do
                    {
                        // deserializer process record data
                        var rawDataResult = await receiveOperationState.ReceiveRawDataNode(request.Value,
                                                                                 receiveRawNodeState,
                                                                                 context)
                                                                       .ConfigureAwait(false);
                        // The raw state is stored before the error check, so it advances even when
                        // the output is an error.
                        receiveRawNodeState = rawDataResult.TransformState;
                        // Node errors return straight away as IChannelMessage results; they skip
                        // ProcessReceiveErrorNode, which only sees errors from the record handlers
                        // or from exceptions.
                        if (rawDataResult.SingleOutput.HasError)
                        {
                            return rawDataResult.SingleOutput.Error;
                        }

                        var deserializeRecordResult = receiveOperationState.RecordDeserializerNode(rawDataResult.SingleOutput.Value,
                                                                                                   deserializeDataRecordNodeState,
                                                                                                   context);
                        if (deserializeRecordResult.SingleOutput.HasError)
                        {
                            return deserializeRecordResult.SingleOutput.Error;
                        }
                        // Unlike the raw state, the deserializer state is updated only after a
                        // successful deserialization.
                        deserializeDataRecordNodeState = deserializeRecordResult.TransformState;

                        // The validator state is stored before its error check, like the raw
                        // state.
                        var fullRecordValidatorResult = receiveOperationState.FullRecordValidatorNode(deserializeRecordResult.SingleOutput, fullRecordValidatorState, context);
                        fullRecordValidatorState = fullRecordValidatorResult.TransformState;
                        if (fullRecordValidatorResult.SingleOutput.HasError)
                        {
                            return fullRecordValidatorResult.SingleOutput.Error;
                        }

                        // only one result is expected -> no parsing is assumed at this stage of development
                        var record = fullRecordValidatorResult.SingleOutput.Value;
                        // An unknown content type throws ArgumentOutOfRangeException, which the
                        // catch below turns into a TLS error result.
                        switch (record.ContentType)
                        {
                            case ContentType.ApplicationData:
                                var state = recordStateResult;

                                var rcvResult = receiveOperationState.CreateDataReceivedMessageFromAppDataNode(
                                                                     record,
                                                                     Unit.Default,
                                                                     context);
                                if (rcvResult.SingleOutput.HasError)
                                {
                                    // This break leaves only the switch; the loop condition then
                                    // sees the error and stops.
                                    processResult = rcvResult.SingleOutput.Error.ToTls13Result<ProcessRecordState>();
                                    break;
                                }

                                state.IsCompleted = true;
                                state.ChannelMessage = rcvResult.SingleOutput.Value;
                                break;
                            // The record carries no message for the caller, so the loop goes on to
                            // the next record.
                            case ContentType.ChangeCipherSpec:
                                recordStateResult.IsCompleted = false;
                                break;
                            case ContentType.Alert:
                                // An alert always completes the record state, so the loop ends
                                // after one alert record.
                                processResult = await processAlertRecordAsync(context, record, receiveOperationState).ConfigureAwait(false);
                                break;
                            case ContentType.Handshake:
                                // Handshake records may leave the state incomplete, which makes
                                // the loop read more records.
                                processResult = await processHandshakeRecord(context, record, receiveOperationState).ConfigureAwait(false);
                                break;
                            default: throw new ArgumentOutOfRangeException();
                        }
                    }
                    while (processResult.HasValue && !processResult.Value.IsCompleted);

                    // The error is passed to the receive error node, whose own result is ignored,
                    // and the original error is what the caller gets.
                    if (processResult.HasError)
                    {
                        var errorWrapper = new Tls13Result<IChannelMessage>(processResult.Error);
                        await receiveOperationState.ProcessReceiveErrorNode(
                                errorWrapper,
                                Unit.Default,
                                context)
                            .ConfigureAwait(false);
                        return errorWrapper;
                    }

                    // On success ChannelMessage holds whatever the completing handler stored
                    // there.
                    return processResult.Value.ChannelMessage.ToTls13Result();
                }
                catch (Exception e)
                {
                    // Every exception, including one thrown by a handler or the default branch,
                    // becomes an error result, is passed to the error node, and is returned.
                    var tls13Result = TlsTransformNode.CreateTls13Error<IChannelMessage>(e, request.Value, receiveOperationState.Log);
                    await receiveOperationState.ProcessReceiveErrorNode(
                            tls13Result,
                            Unit.Default,
                            context)
                        .ConfigureAwait(false);

                    return tls13Result;
                }
            };
        }

        /// <summary>
        /// Deserializes a handshake record that may contain several messages. The deserializer
        /// state is kept on the shared record state, so data carried over from a previous record is
        /// available. Messages are handled in order: the first error is returned; an
        /// EmptyPseudoMessage returns the state as incomplete so the receive loop reads another
        /// record; otherwise each message is processed until one completes or fails. For example,
        /// with two messages where the first leaves IsCompleted false and the second sets it true,
        /// the second result is returned.
        /// </summary>
        private static async Task<Tls13Result<ProcessRecordState>> processHandshakeRecord(
            IDataFlowContext context,
            DeserializeRecordResult result,
            ReceiveOperationState receiveOperationState)
        {
            var state = receiveOperationState.ProcessRecordState;
            var handshakeDeserializerResult = receiveOperationState.HandshakeDeserializerNode(
               result,
               state.DeserializeHandshakeNodeState,
               context);
            // Stored before the outputs are checked, so the state advances even if one of them is
            // an error.
            state.DeserializeHandshakeNodeState = handshakeDeserializerResult.TransformState;

            foreach (var message in handshakeDeserializerResult.Outputs)
            {
                if (message.HasError)
                {
                    return message.Error;
                }

                // The pseudo message leaves IsCompleted false, so the receive loop asks for
                // another record instead of returning.
                if (message.HasValue
                    && message.Value.Header.MessageType
                       == HandshakeMessageType.EmptyPseudoMessage)
                {
                    state.IsCompleted = false;
                    return state;
                }

                var processMessageResult = await processHandshakeMessage(message, context, receiveOperationState).ConfigureAwait(false);
                if (processMessageResult.HasError
                    || processMessageResult.Value.IsCompleted)
                {
                    return processMessageResult;
                }
            }

            // Reached when the record yields no output, or when none of its messages completes or
            // fails; the receive closure's catch converts this exception into an error result.
            throw new Tls13Exception("TLS 1.3 - Unexpected error.");
        }

        /// <summary>
        /// Runs an alert record through deserialization, the alert error processor and channel
        /// message creation, and stores the resulting message on the shared state.
        /// </summary>
        private static async Task<Tls13Result<ProcessRecordState>> processAlertRecordAsync(IDataFlowContext context, Tls13Result<DeserializeRecordResult> wrappedResult, ReceiveOperationState receiveOperationState)
        {
            var recordState = receiveOperationState.ProcessRecordState;
            // Marked completed before any step runs, so the receive loop stops whether or not the
            // later steps succeed.
            recordState.IsCompleted = true;

            // The deserializer output feeds straight into the error-processing node, which uses
            // the no-op fast-fail callback and the alert serializer.
            var processAlertResult =
                await receiveOperationState.ProcessAlertErrorNode(
                        receiveOperationState.ProcessAlertNode(wrappedResult),
                        Unit.Default,
                        context)
                    .ConfigureAwait(false);
            if (processAlertResult.SingleOutput.HasError)
            {
                return processAlertResult.SingleOutput.Error;
            }

            var channelDataResult
                = receiveOperationState.CreateDataReceivedMessageFromAlertNode(
                    processAlertResult.SingleOutput.Value,
                    Unit.Default,
                    context);
            if (channelDataResult.SingleOutput.HasError)
            {
                return channelDataResult.SingleOutput.Error;
            }

            // Only reached when both steps succeeded; on error ChannelMessage keeps the null set
            // at the start of the receive.
            recordState.ChannelMessage = channelDataResult.SingleOutput.Value;

            return recordState;
        }

        /// <summary>
        /// Wraps processHandshakeMessage so the handshake controller can run messages through the
        /// same receive-side states.
        /// </summary>
        private static Func<Tls13Result<HandshakeMessageBase>, IDataFlowContext, Task<Tls13Result<ProcessRecordState>>>
            createProcessHandshakeMessageFunc(ReceiveOperationState receiveOperationState)
        {
            return (result, context) =>
            {
                return processHandshakeMessage(result, context, receiveOperationState);
            };
        }

        /// <summary>
        /// Runs one handshake message through the receive downgrade node and the process node, then
        /// through the send downgrade node and the send node, awaits any sends issued, and turns
        /// the transition result into a channel message. Each stage's transform state is kept on
        /// the shared ProcessRecordState so the next message continues from it.
        /// </summary>
        private static async Task<Tls13Result<ProcessRecordState>> processHandshakeMessage(
            Tls13Result<HandshakeMessageBase> deserializedMessage,
            IDataFlowContext context,
            ReceiveOperationState receiveOperationState)
        {
            var state = receiveOperationState.ProcessRecordState;
            // Map applies the process node with the stored process state only when the downgrade
            // output has a value; otherwise the error is passed through.
            var processHandshakeMessageResult
                = receiveOperationState.TlsDowngradeNodeReceive(
                        deserializedMessage, Unit.Default, context)
                                       .SingleOutput.Map(receiveOperationState.ProcessHandshakeMessageNode,
                                            state.ProcessHandshakeMessageState);
            // When the mapped result has no value, its error is returned and no state changes.
            if (!processHandshakeMessageResult.HasValue)
            {
                return processHandshakeMessageResult.Error;
            }
            // The process state is saved before the inner output is checked, so it advances even
            // when processing produced an error.
            state.ProcessHandshakeMessageState = processHandshakeMessageResult.Value.TransformState;
            if (processHandshakeMessageResult.Value.SingleOutput.HasError)
            {
                return processHandshakeMessageResult.Value.SingleOutput.Error;
            }

            // The processed output goes through the send downgrade node before the send node runs
            // with its stored state.
            var sendHandshakeMessageResult
                = receiveOperationState.TlsDowngradeNodeSend(
                        processHandshakeMessageResult.Value.SingleOutput, Unit.Default, context)
                                       .SingleOutput.Map(receiveOperationState.HandshakeSendMessageNode,
                                            state.SendHandshakeMessageState);
            if (sendHandshakeMessageResult.HasError)
            {
                return sendHandshakeMessageResult.Error;
            }
            if (sendHandshakeMessageResult.Value.SingleOutput.HasError)
            {
                // When only the inner output has the error, that error is returned, and the send
                // state is not updated.
                return sendHandshakeMessageResult.Value.SingleOutput.Error;
            }
            // Saved only after both the outer and the inner send results are free of errors.
            state.SendHandshakeMessageState
                = sendHandshakeMessageResult.Value.TransformState;

            // Waits for the sends started for this message before the channel message is built;
            // with no sends the await is skipped.
            if (state.SendHandshakeMessageState.LastSendTasks.Count > 0)
            {
                try
                {
                    await TaskTools
                        .WhenAll(state.SendHandshakeMessageState.LastSendTasks)
                        .ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    // Send task exceptions are only written to debug output; processing continues
                    // and no error is returned.
                    Tls13Tools.DebugWrite(e);
                }
            }

            // Builds the channel message from the send output; an error there leaves the state as
            // it was on entry.
            var dataReceivedResult
                = sendHandshakeMessageResult.Value.SingleOutput
                                 .Map(receiveOperationState.CreateDataReceivedMessageFromHandshakeNode,
                                      Unit.Default,
                                      context);

            // Without a value, without a single output, or with an inner error, the state is
            // returned unchanged and IsCompleted keeps its earlier value.
            if (dataReceivedResult.HasValue && dataReceivedResult.Value.HasSingleOutput)
            {
                if (dataReceivedResult.Value.SingleOutput.HasValue)
                {
                    var dataReceivedMessage = dataReceivedResult.Value.SingleOutput.Value;

                    // A null message means the transition produced nothing for the caller, so
                    // IsCompleted stays false and the next message or record is handled.
                    state.IsCompleted = (dataReceivedMessage != null);
                    state.ChannelMessage = dataReceivedMessage;
                }
            }

            return state;
        }

        /// <summary>
        /// Returns the send closure: an error request or a serializer error is passed to the send
        /// error node and returned, otherwise the serialized request is written by the raw send
        /// node. Exceptions are converted to error results and passed to the same node.
        /// </summary>
        private Func<Tls13Result<SendDataRequest>, IDataFlowContext, Task<Tls13Result<IChannelMessage>>> createRawSendFunc(
            ILog log,
            Tls13ResultFunc2<SendDataRequest, Tls13Result<SendDataRequest>> recordSerializerNode,
            Func<SendDataRequest, SendRawDataNode.SendNodeState, IDataFlowContext, Task<TransformFuncResultPair<SendRawDataNode.SendNodeState, IChannelMessage>>> sendRawDataNode,
            Func<Tls13Result<IChannelMessage>, Unit, IDataFlowContext, Task<TransformFuncResultPair<Unit, Tls13Result<IChannelMessage>>>> processSendErrorNode)
        {
            // Starts at its default value and is replaced after each send, so later sends on this
            // flow continue from the previous state.
            var sendState = default(SendRawDataNode.SendNodeState);
            return async (request, context) =>
            {
                try
                {
                    // A request that already carries an error is never serialized; its error is
                    // cast for the error node and returned.
                    if (request.HasError)
                    {
                        await processSendErrorNode(
                                (Tls13Result<IChannelMessage>)request.Error,
                                Unit.Default,
                                context)
                            .ConfigureAwait(false);
                        return request.Error.ToTls13Result<IChannelMessage>();
                    }

                    // record serializer
                    var serializedRequest = recordSerializerNode(request.Value);
                    if (serializedRequest.HasError)
                    {
                        await processSendErrorNode(
                                (Tls13Result<IChannelMessage>)serializedRequest.Error,
                                Unit.Default,
                                context)
                            .ConfigureAwait(false);
                        return serializedRequest.Error.ToTls13Result<IChannelMessage>();
                    }

                    // send raw data
                    var sendResult = await sendRawDataNode(serializedRequest.Value, sendState, context)
                                               .ConfigureAwait(false);
                    // Updated only when the send node returns; if it throws, the previous state is
                    // kept.
                    sendState = sendResult.TransformState;
                    return sendResult.SingleOutput.ToTls13Result<IChannelMessage>();
                }
                catch (Exception e)
                {
                    // The exception becomes an error result for the original request, goes to the
                    // send error node, and is returned.
                    var tls13Result = TlsTransformNode.CreateTls13Error<IChannelMessage>(e, request.Value, log);
                    await processSendErrorNode(
                            tls13Result,
                            Unit.Default,
                            context)
                        .ConfigureAwait(false);

                    return tls13Result;
                }
            };
        }
        #endregion

        #region IAsyncDisposable
        /// <summary>
        /// _disposed becomes true only after DoDisposeAsync completes; if that throws, the factory
        /// still counts as not disposed.
        /// </summary>
        public async Task DisposeAsync()
        {
            await DoDisposeAsync().ConfigureAwait(false);
            _disposed = true;
        }

        /// <summary>
        /// Disposes the record serializer, both reader pools and the caller-supplied handshake
        /// state factory; the deserializers and alert components are left alone.
        /// </summary>
        protected virtual Task DoDisposeAsync()
        {
            _recordSerializer.Dispose();
            _bigEndiandReaderPoolForRecordSerializer.Dispose();
            _bigEndiandReaderPoolForHandshakeSerializer.Dispose();
            _handshakeConnectionStateFactory.Dispose();

            return TaskTools.CompletedTask;
        }
        #endregion

        /// <summary>
        /// Throws through Tls13Tools with this instance's runtime type once DisposeAsync has
        /// completed.
        /// </summary>
        protected void ThrowIfDisposed()
        {
            if (_disposed)
            {
                Tls13Tools.ThrowDisposedException(GetType());
            }
        }

        /// <summary>
        /// Context type for the per-flow Receive and Send singletons, which are not taken from a
        /// pool.
        /// </summary>
        private class SingletonDataFlowContext
            : DataFlowContext
        {
            public SingletonDataFlowContext(int connectionId,
                                            string networkProtocol,
                                            IDataRequest request,
                                            bool dataFlowHistoryEnabled,
                                            ILog log)
                : base(connectionId,
                       networkProtocol,
                       request,
                       dataFlowHistoryEnabled,
                       log)
            {
            }
            /// <summary>
            /// When the counted resource is destroyed, this override releases the request's system
            /// resources.
            /// </summary>
            protected override void OnDestroyCountedResource()
            {
                Request.ReleaseSystemResources();
            }
        }
    }
}
