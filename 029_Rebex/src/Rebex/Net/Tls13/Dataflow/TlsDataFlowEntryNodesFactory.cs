/*
 * Builds, links and starts the TLS 1.3 dataflow graph for one connection on top of a lower-layer
 * channel. The constructor creates serializers, deserializers and reader pools, and every graph
 * built by the same instance reuses them. Disposing releases them, and any later build throws.
 * Each CreateTlsDataFlow call creates its own nodes and connects them. Received bytes go through
 * record parsing and validation, then split into handshake, alert, change-cipher-spec and
 * application-data branches that end at the TLS dataflow channel. Handshake output goes back to
 * the handshake controller, and outgoing records go from the record serializer to the send node.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rebex.Net.Channels;
using Rebex.Net.DataFlow;
using Rebex.Net.Tls13.AlertProtocol.Processors;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.HandshakeProtocol.Processors;
using Rebex.Net.Tls13.RecordProtocol.Processors;
using Rebex.Net.Tls13.Utils;
using Rebex.Tasks;
using Rebex.Utils.Functional;
using Rebex.Utils.Pool;
using Rebex.Net.Tls13.DataFlow.Nodes;
using Rebex.Net.Tls13.Compatibility.DataFlow;
using Rebex.Utils;
using LogExtensions = Rebex.LogExtensions;

namespace Rebex.Net.Tls13.DataFlow
{
	internal class TlsDataFlowEntryNodesFactory : ITlsDataFlowEntryNodesFactory, IAsyncDisposable
	{
		/// <summary>
		/// Capacity of the DataFlowContext pool that each CreateTlsDataFlow call creates for its
		/// own connection.
		/// </summary>
		private const int DATAFLOWCONTEXT_LOCAL_POOL_SIZE = 5;

		/// <summary>
		/// Initial reference count given to a rented context when the request type is Receive or
		/// Other.
		/// </summary>
		private const int DATAFLOWCONTEXT_INITIAL_REF_COUNT_FOR_RECEIVE = 2;

		/// <summary>
		/// Initial reference count given to a rented context for every other request type,
		/// including Send.
		/// </summary>
		private const int DATAFLOWCONTEXT_INITIAL_REF_COUNT_FOR_SEND = 1;

		/// <summary>
		/// Node names are assigned to the nodes built below; all four error-handler nodes share
		/// this one name.
		/// </summary>
		private const string ERROR_HANDLER_NAME = "Error_Handler";

		private const string RECEIVE_CHANNEL_NAME = "Receive_Channel";

		private const string SEND_CHANNEL_NAME = "Send_Channel";

		private const string RECORD_SERIALIZER_NAME = "Record_Serializer";

		private const string RECORD_DESERIALIZER_NAME = "Record_Deserializer";

		private const string ALERT_DATA_TO_CHANNEL_MESSAGE_NAME = "AlertData2ChannelMessage";

		private const string APP_DATA_TO_CHANNEL_MESSAGE_NAME = "AppData2ChannelMessage";

		private const string HANDLE_HANDSHAKE_FRAGMENT_NAME = "Handshake_Fragment";

		private const string HANDSHAKE_DESERIALIZER_NAME = "Handshake_Deserializer";

		private const string PROCESS_HANDSHAKE_MESSAGE_NAME = "Process_Handshake_Message";

		private const string HANDSHAKE_TO_CHANNEL_MESSAGE_NAME = "Handshake2ChannelMessage";

		private const string SEND_HANDSHAKE_MESSAGE_NAME = "Send_Handshake_Message";

		private const string VALIDATE_FULL_RECORD_NAME = "Validate_Full_Record";

		private const string ALERT_DESERIALIZER_NAME = "Alert_Deserializer";

		private const string CHANGE_CIPHER_SPEC_NODE_NAME = "ChangeCipherSpecNode (Compatibility layer)";

		private const string LOGGER_NODE_NAME = "Logger";

		/// <summary>
		/// Shared by both downgrade nodes, the one on the receive side and the one on the send
		/// side.
		/// </summary>
		private const string BEGIN_DOWNGRADE_TLS_NODE_NAME = "DowngradeTls";

		/// <summary>
		/// Cached once so every per-connection pool reuses the same delegate to create
		/// uninitialized contexts.
		/// </summary>
		private static readonly Func<DataFlowContext> createUninitializedDataFlowContextFunc = DataFlowContext.CreateUninitializedInstance;

		/// <summary>
		/// The serializers and deserializers in these fields are created once in the constructor
		/// and shared by every graph this instance builds.
		/// </summary>
		private readonly AlertDeserializer _alertDeserializer;

		private readonly AlertSerializer _alertSerializer;

		private readonly IHandshakeConnectionStateFactory _handshakeConnectionStateFactory;

		private readonly IHandshakeMessageDeserializer _handshakeMessageDeserializer;

		private readonly RecordDeserializer _recordDeserializer;

		private readonly RecordSerializer _recordSerializer;

		/// <summary>
		/// Backs Default; built with a plain HandshakeConnectionStateFactory and shared by all its
		/// users.
		/// </summary>
		private static readonly ITlsDataFlowEntryNodesFactory _default = new TlsDataFlowEntryNodesFactory(new HandshakeConnectionStateFactory());

		/// <summary>
		/// Set only after DoDisposeAsync has completed; ThrowIfDisposed checks it.
		/// </summary>
		private bool _disposed;

		/// <summary>
		/// Passed to each handshake processing node; the constructor always uses the disabled
		/// descriptor.
		/// </summary>
		private readonly IHandshakeStateMachineDescriptor _handshakeStateMachineDescriptor;

		/// <summary>
		/// Used only by the record deserializer. Handshake deserializers use the separate pool
		/// below, and DoDisposeAsync disposes both pools.
		/// </summary>
		private readonly IBigEndianReaderPool _bigEndiandReaderPoolForRecordSerializer;

		private readonly IBigEndianReaderPool _bigEndiandReaderPoolForHandshakeSerializer;

		/// <summary>
		/// Rejects a null state factory, then builds the shared record, handshake and alert
		/// components. The factory is kept and is disposed together with this instance.
		/// </summary>
		public TlsDataFlowEntryNodesFactory(IHandshakeConnectionStateFactory handshakeConnectionStateFactory)
		{
			if (handshakeConnectionStateFactory == null)
			{
				throw new ArgumentNullException("handshakeConnectionStateFactory");
			}
			_recordSerializer = new RecordSerializer(new RandomBytesGenerator());
			// The pool is either real or a disabled variant, depending on the feature toggle read
			// in createBigEndianReaderPool.
			_bigEndiandReaderPoolForRecordSerializer = createBigEndianReaderPool();
			_recordDeserializer = new RecordDeserializer(_bigEndiandReaderPoolForRecordSerializer);
			_handshakeConnectionStateFactory = handshakeConnectionStateFactory;
			_bigEndiandReaderPoolForHandshakeSerializer = createBigEndianReaderPool();
			// All handshake message deserializers share the second pool.
			_handshakeMessageDeserializer = createHandshakeDeserializer(_bigEndiandReaderPoolForHandshakeSerializer);
			_alertDeserializer = new AlertDeserializer();
			_alertSerializer = new AlertSerializer();
			_handshakeStateMachineDescriptor = new DisabledHandshakeStateMachineDescriptor();
		}

		public static ITlsDataFlowEntryNodesFactory Default => _default;

		/// <summary>
		/// Preconditions: the instance is not disposed, and lowerLayerChannel, log and
		/// channelSettings are not null; tlsConnectionId is not checked. Each call returns a newly
		/// started graph with its own nodes, context pool, handshake state and downgrade state.
		/// </summary>
		public TlsDataFlowEntryNodes CreateTlsDataFlow(IChannel lowerLayerChannel, int tlsConnectionId, ILog log, Tls13ChannelSettings channelSettings)
		{
			ThrowIfDisposed();
			if (lowerLayerChannel == null)
			{
				throw new ArgumentNullException("lowerLayerChannel");
			}
			if (log == null)
			{
				throw new ArgumentNullException("log");
			}
			if (channelSettings == null)
			{
				throw new ArgumentNullException("channelSettings");
			}

			// A new pool per call, so contexts are never shared between connections; each rented
			// context is given this pool in Reinit.
			var dataflowContextPool = new DefaultPool<DataFlowContext>(DATAFLOWCONTEXT_LOCAL_POOL_SIZE, createUninitializedDataFlowContextFunc);
			// Rents a context and reinitializes it with the connection id, the "TLS 1.3" label,
			// the request and the log. For example, a Receive request starts with reference count
			// 2 and a Send request starts with 1.
			Func<IDataRequest, IDataFlowContext> createDataFlowContext = (IDataRequest dataRequest) =>
			{
				DataFlowContext dataFlowContext = dataflowContextPool.Rent();
				dataFlowContext.Reinit(tlsConnectionId, "TLS 1.3", dataRequest, false, log, ((dataRequest.RequestType == DataRequestType.Receive || dataRequest.RequestType == DataRequestType.Other) ? DATAFLOWCONTEXT_INITIAL_REF_COUNT_FOR_RECEIVE : DATAFLOWCONTEXT_INITIAL_REF_COUNT_FOR_SEND), dataflowContextPool);
				return dataFlowContext;
			};

			IDataFlowInputOutputNode<object, Unit> loggerNode = DataFlowSyncNodeFactory.CreateActionNode<object>(LoggerNode.CreateLogInputDataFunc(log), TlsDataflowNodeSettings.PostContinuationSettings);
			loggerNode.Name = LOGGER_NODE_NAME;

			// The role picks the initial handshake state; both branches get the same connection
			// id, scoped services and log.
			IHandshakeConnectionState handshakeConnectionState = (((channelSettings.Role == EndPointRole.Client) ? _handshakeConnectionStateFactory.CreateClientInitialState(tlsConnectionId, channelSettings.ScopedServices, log) : _handshakeConnectionStateFactory.CreateServerInitialState(tlsConnectionId, channelSettings.ScopedServices, log)));

			// Reads raw bytes from lowerLayerChannel; CanAcceptFunc filters which requests the
			// node takes.
			IDataFlowInputOutputNode<Tls13Result<ReceiveDataRequest>, Tls13Result<ArrayView<byte>>> receiveChannelNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<ReceiveDataRequest, ArrayView<byte>, ReceiveRawDataNode.ReceiveNodeState>(ReceiveRawDataNode.ReceiveDataFunc(lowerLayerChannel),ReceiveRawDataNode.CanAcceptFunc);
			receiveChannelNode.Name = RECEIVE_CHANNEL_NAME;

			IDataFlowInputOutputNode<Tls13Result<SendDataRequest>, Tls13Result<IChannelMessage>> sendChannelNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<SendDataRequest, IChannelMessage, SendRawDataNode.SendNodeState>(SendRawDataNode.SendRawDataFunc(lowerLayerChannel, log));
			sendChannelNode.Name = SEND_CHANNEL_NAME;

			IDataFlowInputOutputNode<Tls13Result<SendDataRequest>, Tls13Result<SendDataRequest>> recordSerializerNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<SendDataRequest, SendDataRequest>(RecordSerializerNode.SerializeRecordFunc(_recordSerializer, channelSettings, log), TlsDataflowNodeSettings.PostContinuationSettings);
			recordSerializerNode.Name = RECORD_SERIALIZER_NAME;

			IDataFlowInputOutputNode<Tls13Result<ArrayView<byte>>, Tls13Result<DeserializeRecordResult>> recordDeserializerNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<ArrayView<byte>, DeserializeRecordResult, RecordDeserializerNode.DeserializerState>(RecordDeserializerNode.ParseRecordFunc(_recordDeserializer, log));
			recordDeserializerNode.Name = RECORD_DESERIALIZER_NAME;

			// Both locals are still null here. The lambdas below capture the variables, not their
			// values, so handshakeController must be assigned before the lazy node resolves it,
			// and dataFlowCompletedTask must be assigned before the channel reads it; both happen
			// before Start.
			Task dataFlowCompletedTask = null;
			HandshakeController handshakeController = null;
			IDataFlowInputOutputNode<Tls13Result<HandshakeTransitionResult>, Unit> handshakeControllerLazyNode = DataFlowNodeFactory.CreateLazyNode<Tls13Result<HandshakeTransitionResult>, Unit>(() => handshakeController);
			// Partially applies the curried handler to the lazy controller node. Errors reported
			// by the channel then become input to the handshake controller, and any exception
			// during that forwarding is only logged.
			Func<Tls13Error, IDataFlowContext, Task> dataFlowChannelErrorHandler = createDataFlowChannelErrorHandler(log).Apply(handshakeControllerLazyNode);
			// The channel gets the receive node as its entry for reads and the record serializer
			// for outgoing data, along with the logger, the deferred completion task, the context
			// factory and the error handler.
			TlsDataFlowChannel tlsDataFlowChannel = TlsDataFlowNodeFactory.CreateTlsDataFlowChannelNode(new TlsDataFlowChannelData(tlsConnectionId,receiveChannelNode, recordSerializerNode, loggerNode, () => dataFlowCompletedTask, createDataFlowContext, dataFlowChannelErrorHandler, channelSettings, log));

			// The processor starts from the role-specific initial state and uses the shared state
			// factory and descriptor to move between states.
			IDataFlowInputOutputNode<Tls13Result<HandshakeMessageBase>, Tls13Result<HandshakeTransitionResult>> handshakeProcessMessageNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<HandshakeMessageBase, HandshakeTransitionResult, IHandshakeConnectionState>(HandshakeProcessMessageNode.ProcessMessageFunc(handshakeConnectionState, _handshakeConnectionStateFactory, _handshakeStateMachineDescriptor),HandshakeProcessMessageNode.CanAccept);
			handshakeProcessMessageNode.Name = PROCESS_HANDSHAKE_MESSAGE_NAME;
			// The controller reads TlsConnectionInfo with UnsafeGetValue, so an empty value is
			// filled first. A value that is already present in the caller's scoped services is
			// kept and reused.
			if (channelSettings.ScopedServices.TlsConnectionInfo.IsNone)
			{
				channelSettings.ScopedServices.TlsConnectionInfo = Optional.Some((ITlsConnectionInfo)new TlsConnectionInfo());
			}
			handshakeController = TlsDataFlowNodeFactory.CreateHandshakeControllerNode(tlsDataFlowChannel, handshakeProcessMessageNode, channelSettings.Role, channelSettings.ScopedServices.TlsConnectionInfo.UnsafeGetValue());

			// Route a channel message that includes deserialized specific data (like alert, etc...) to the channelDataReceived message of the Tls data flow channel.
			IDataFlowInputOutputNode<Tls13Result<AlertProtocol.Alert>, Tls13Result<IChannelMessage>> alertChannelMessageNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<AlertProtocol.Alert, IChannelMessage, Unit>(CreateChannelDataReceivedMessageNode.ChannelDataReceivedMessageFromAlertFunc());
			alertChannelMessageNode.Name = ALERT_DATA_TO_CHANNEL_MESSAGE_NAME;

			// Only records that AlertNode.CanAcceptFunc accepts reach the alert deserializer.
			IDataFlowInputOutputNode<Tls13Result<DeserializeRecordResult>, Tls13Result<AlertProtocol.Alert>> alertDeserializerNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<DeserializeRecordResult, AlertProtocol.Alert>(AlertNode.DeserializeAlertFunc(_alertDeserializer, log), AlertNode.CanAcceptFunc);
			alertDeserializerNode.Name = ALERT_DESERIALIZER_NAME;

			IDataFlowInputOutputNode<Tls13Result<DeserializeRecordResult>, Tls13Result<IChannelMessage>> appDataChannelMessageNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<DeserializeRecordResult, IChannelMessage, Unit>(CreateChannelDataReceivedMessageNode.ChannelDataReceivedMessageFromApplicationDataFunc(), CreateChannelDataReceivedMessageNode.CanAcceptAppDataFunc);
			appDataChannelMessageNode.Name = APP_DATA_TO_CHANNEL_MESSAGE_NAME;

			// Its ReceiveDataRequest output is linked back to the receive node below, so a
			// handshake message it accepts causes another read from the lower channel.
			IDataFlowInputOutputNode<Tls13Result<HandshakeMessageBase>, Tls13Result<ReceiveDataRequest>> handshakeFragmentHandlerNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<HandshakeMessageBase, ReceiveDataRequest, Unit>(ReceiveMoreDataNode.InitReceiveMoreDataForHandshakeFunc(), ReceiveMoreDataNode.CanAcceptHandshakeMessageFunc);
			handshakeFragmentHandlerNode.Name = HANDLE_HANDSHAKE_FRAGMENT_NAME;

			// The third type argument is the per-node state kept between inputs, here a partial
			// handshake deserialization result.
			IDataFlowInputOutputNode<Tls13Result<DeserializeRecordResult>, Tls13Result<HandshakeMessageBase>> handshakeDeserializerNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<DeserializeRecordResult, HandshakeMessageBase, DeserializeHandshakeDataResult<HandshakeMessageBase>>(HandshakeDeserializerNode.DeserializeFunc(_handshakeMessageDeserializer, log), HandshakeDeserializerNode.CanAcceptFunc);
			handshakeDeserializerNode.Name = HANDSHAKE_DESERIALIZER_NAME;

			// Outgoing handshake messages are sent through the TLS dataflow channel; the
			// transition result then continues to the second error handler.
			IDataFlowInputOutputNode<Tls13Result<HandshakeTransitionResult>, Tls13Result<HandshakeTransitionResult>> handshakeMessageSenderNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<HandshakeTransitionResult, HandshakeTransitionResult, HandshakeSendMessageNode.SendNodeState>(HandshakeSendMessageNode.SendMessagesFunc(tlsDataFlowChannel));
			handshakeMessageSenderNode.Name = SEND_HANDSHAKE_MESSAGE_NAME;

			IDataFlowInputOutputNode<Tls13Result<HandshakeTransitionResult>, Tls13Result<IChannelMessage>> handshake2ChannelMessageAdapterNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<HandshakeTransitionResult, IChannelMessage, Unit>(CreateChannelDataReceivedMessageNode.ChannelDataReceivedMessageFromHandshakeTransitionResultFunc());
			handshake2ChannelMessageAdapterNode.Name = HANDSHAKE_TO_CHANNEL_MESSAGE_NAME;

			// The handshake task is read through a lambda, so each check sees the controller's
			// current task rather than a value captured at build time.
			IDataFlowInputOutputNode<Tls13Result<DeserializeRecordResult>, Tls13Result<DeserializeRecordResult>> recordValidatorNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<DeserializeRecordResult, DeserializeRecordResult, DeserializeRecordResult>(RecordValidatorNode.CreateCheckFullRecordFunc(() => handshakeController.HandshakeTask), RecordValidatorNode.CanAcceptFullRecord);
			recordValidatorNode.Name = VALIDATE_FULL_RECORD_NAME;

			// The first two error handlers have no accept predicate. They process every result of
			// their type, errors or not, before passing it on.
			IDataFlowInputOutputNode<Tls13Result<AlertProtocol.Alert>, Tls13Result<AlertProtocol.Alert>> errorHandlerNode1 = DataFlowNodeFactory.CreateTransformNode<Tls13Result<AlertProtocol.Alert>, Tls13Result<AlertProtocol.Alert>, Unit>(ProcessTls13ErrorNode.ProcessErrorFunc<AlertProtocol.Alert>(tlsDataFlowChannel, dataFlowChannelErrorHandler, _alertSerializer, log), TlsDataflowNodeSettings.Default);
			errorHandlerNode1.Name =  ERROR_HANDLER_NAME;

			IDataFlowInputOutputNode<Tls13Result<HandshakeTransitionResult>, Tls13Result<HandshakeTransitionResult>> errorHandlerNode2 = DataFlowNodeFactory.CreateTransformNode<Tls13Result<HandshakeTransitionResult>, Tls13Result<HandshakeTransitionResult>, Unit>(ProcessTls13ErrorNode.ProcessErrorFunc<HandshakeTransitionResult>(tlsDataFlowChannel, dataFlowChannelErrorHandler, _alertSerializer, log), TlsDataflowNodeSettings.Default);
			errorHandlerNode2.Name =  ERROR_HANDLER_NAME;

			// This handler and the fourth one accept only results whose HasError is true, and they
			// start with no linked targets.
			IDataFlowInputOutputNode<Tls13Result<DeserializeRecordResult>, Tls13Result<DeserializeRecordResult>> errorHandlerNode3 = DataFlowNodeFactory.CreateTransformNode<Tls13Result<DeserializeRecordResult>, Tls13Result<DeserializeRecordResult>, Unit>(ProcessTls13ErrorNode.ProcessErrorFunc<DeserializeRecordResult>(tlsDataFlowChannel, dataFlowChannelErrorHandler, _alertSerializer, log), TlsDataflowNodeSettings.Default, (Tls13Result<DeserializeRecordResult> tls13Result, IDataFlowContext context) => tls13Result.HasError, new IDataFlowInputNode<Tls13Result<DeserializeRecordResult>>[0]);
			errorHandlerNode3.Name =  ERROR_HANDLER_NAME;

			IDataFlowInputOutputNode<Tls13Result<IChannelMessage>, Tls13Result<IChannelMessage>> errorHandlerNode4 = DataFlowNodeFactory.CreateTransformNode<Tls13Result<IChannelMessage>, Tls13Result<IChannelMessage>, Unit>(ProcessTls13ErrorNode.ProcessErrorFunc<IChannelMessage>(tlsDataFlowChannel, dataFlowChannelErrorHandler, _alertSerializer, log), TlsDataflowNodeSettings.Default, (Tls13Result<IChannelMessage> tls13Result, IDataFlowContext context) => tls13Result.HasError, new IDataFlowInputNode<Tls13Result<IChannelMessage>>[0]);
			errorHandlerNode4.Name =  ERROR_HANDLER_NAME;

			// Change-cipher-spec records are consumed here, and the resulting ReceiveDataRequest
			// is linked back to the receive node to read the next record.
			IDataFlowInputOutputNode<Tls13Result<DeserializeRecordResult>, Tls13Result<ReceiveDataRequest>> chnageCipherSpecMessageHandlerNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<DeserializeRecordResult, ReceiveDataRequest, Unit>(ChangeCipherSpecNode.InitProcessNextRecord(log), ChangeCipherSpecNode.CanAccept);
			chnageCipherSpecMessageHandlerNode.Name = CHANGE_CIPHER_SPEC_NODE_NAME;

			// One downgrade state per connection, chosen by role and shared by the receive-side
			// and send-side downgrade nodes.
			var downgradeState = DowngradeStateBase.CreateDowngradeState(channelSettings.Role);
			// The receive side reuses the handshake processor's accept filter; the send side below
			// accepts every input.
			IDataFlowInputOutputNode<Tls13Result<HandshakeMessageBase>, Tls13Result<HandshakeMessageBase>> beginDowngradeWhenReceiveHandshakeMessageTransformNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<HandshakeMessageBase, HandshakeMessageBase, Unit>(TlsVersionDowngradeNode.TlsDowngradeRequiredReceive(downgradeState), HandshakeProcessMessageNode.CanAccept);
			IDataFlowInputOutputNode<Tls13Result<HandshakeTransitionResult>, Tls13Result<HandshakeTransitionResult>> beginDowngradeWhenSendHandshakeMessageTransformNode = TlsDataFlowNodeFactory.CreateTlsTransformNode<HandshakeTransitionResult, HandshakeTransitionResult, Unit>(TlsVersionDowngradeNode.TlsDowngradeRequiredSend(downgradeState), DataflowTools<Tls13Result<HandshakeTransitionResult>>.AcceptAllFunc);

			beginDowngradeWhenReceiveHandshakeMessageTransformNode.Name = BEGIN_DOWNGRADE_TLS_NODE_NAME;
			beginDowngradeWhenSendHandshakeMessageTransformNode.Name = BEGIN_DOWNGRADE_TLS_NODE_NAME;

			// Builds whole (Tls) data flow
			sendChannelNode.ConnectToNode(tlsDataFlowChannel.DataFlowNode);
			sendChannelNode.ConnectToNode(errorHandlerNode4);
			// Combines the seven completion tasks that the channel waits on through the getter
			// captured earlier; it must be set before Start.
			dataFlowCompletedTask = TaskTools.WhenAll(handshakeController.Completed, alertChannelMessageNode.Completed, appDataChannelMessageNode.Completed, handshake2ChannelMessageAdapterNode.Completed, sendChannelNode.Completed,errorHandlerNode4.Completed, loggerNode.Completed);

			// Receive path: raw bytes go to the record parser, then to the validator, which fans
			// out to five branches that each apply their own accept predicate.
			receiveChannelNode.ConnectToNode(recordDeserializerNode);

			recordDeserializerNode.ConnectToNode(recordValidatorNode);

			recordValidatorNode.ConnectToNode(appDataChannelMessageNode);
			recordValidatorNode.ConnectToNode(handshakeDeserializerNode);
			recordValidatorNode.ConnectToNode(errorHandlerNode3);
			recordValidatorNode.ConnectToNode(alertDeserializerNode);
			recordValidatorNode.ConnectToNode(chnageCipherSpecMessageHandlerNode);

			// Loops back to the receive node so reading continues after a change-cipher-spec
			// record.
			chnageCipherSpecMessageHandlerNode.ConnectToNode(receiveChannelNode);
			// Failed records that the third error handler accepts continue to the application-data
			// adapter.
			errorHandlerNode3.ConnectToNode(appDataChannelMessageNode);

			handshakeDeserializerNode.ConnectToNode(handshakeFragmentHandlerNode);
			handshakeDeserializerNode.ConnectToNode(beginDowngradeWhenReceiveHandshakeMessageTransformNode);

			beginDowngradeWhenReceiveHandshakeMessageTransformNode.ConnectToNode(handshakeProcessMessageNode);

			handshakeFragmentHandlerNode.ConnectToNode(receiveChannelNode);

			handshakeProcessMessageNode.ConnectToNode(beginDowngradeWhenSendHandshakeMessageTransformNode);
			beginDowngradeWhenSendHandshakeMessageTransformNode.ConnectToNode(handshakeMessageSenderNode);

			// Handshake results that leave the error handler go both to the adapter, which
			// produces channel messages, and to the handshake controller.
			errorHandlerNode2.ConnectToNode(handshake2ChannelMessageAdapterNode);
			errorHandlerNode2.ConnectToNode(handshakeController);

			handshakeMessageSenderNode.ConnectToNode(errorHandlerNode2);

			alertDeserializerNode.ConnectToNode(errorHandlerNode1);

			errorHandlerNode1.ConnectToNode(alertChannelMessageNode);

			// The handshake, application-data and alert branches all finish at the channel's
			// dataflow node.
			handshake2ChannelMessageAdapterNode.ConnectToNode(tlsDataFlowChannel.DataFlowNode);
			appDataChannelMessageNode.ConnectToNode(tlsDataFlowChannel.DataFlowNode);
			alertChannelMessageNode.ConnectToNode(tlsDataFlowChannel.DataFlowNode);

			// Send path: records serialized by the channel's serializer node are written by the
			// send node.
			recordSerializerNode.ConnectToNode(sendChannelNode);

			errorHandlerNode4.ConnectToNode(tlsDataFlowChannel.DataFlowNode);

			// The channel fills both of the first two slots of the entry-node set, and the
			// handshake controller fills the third.
			var dataFlow = new TlsDataFlowEntryNodes(tlsDataFlowChannel, tlsDataFlowChannel, handshakeController);

			// Started only after every link is made and both captured locals are assigned.
			tlsDataFlowChannel.Start();

			return dataFlow;
		}

		/// <summary>
		/// The disposed flag is set only after DoDisposeAsync completes; if DoDisposeAsync throws,
		/// the flag stays false.
		/// </summary>
		public async Task DisposeAsync()
		{
			await DoDisposeAsync().ConfigureAwait(false);
			_disposed = true;
		}

		/// <summary>
		/// Releases the record serializer, both reader pools and the state factory synchronously,
		/// then returns a completed task; overrides can add more cleanup.
		/// </summary>
		protected virtual Task DoDisposeAsync()
		{
			_recordSerializer.Dispose();
			_bigEndiandReaderPoolForRecordSerializer.Dispose();
			_bigEndiandReaderPoolForHandshakeSerializer.Dispose();
			_handshakeConnectionStateFactory.Dispose();
			return TaskTools.CompletedTask;
		}

		protected void ThrowIfDisposed()
		{
			if (_disposed)
			{
				Tls13Tools.ThrowDisposedException(GetType());
			}
		}

		/// <summary>
		/// Curried: the outer delegate binds the node that receives errors, and the inner one
		/// forwards each error with its context to that node. A failed forward is logged at Verbose
		/// level and turned into a completed task.
		/// </summary>
		private static Func<IDataFlowInputNode<Tls13Result<HandshakeTransitionResult>>, Func<Tls13Error, IDataFlowContext, Task>> createDataFlowChannelErrorHandler(ILog log)
		{
			return delegate(IDataFlowInputNode<Tls13Result<HandshakeTransitionResult>> handshakeController)
			{
				return delegate(Tls13Error error, IDataFlowContext context) {
					Func<Task> innerFunc = () => handshakeController.AcceptInputAsync(error, context);
					Func<Exception, Task> onDataFlowExc = delegate(Exception ex)
					{
						LogExtensions.WriteFormat(log, LogLevel.Verbose, "TLS", "HandshakeController - Exception while handling error: {0}", ex);
						return TaskTools.CompletedTask;
					};
					return innerFunc.WithTaskExceptionGuard(onDataFlowExc);
				};
			};
		}

		/// <summary>
		/// Registers one deserializer per handshake message type, all sharing the extension rules
		/// and the reader pool. Dictionary.Add throws on a duplicate key, so each type appears
		/// once. The selector receives a ConcurrentDictionary copy of the map together with the
		/// rules and the pool.
		/// </summary>
		private static IHandshakeMessageDeserializer createHandshakeDeserializer(IBigEndianReaderPool bigEndiandReaderPoolForHandshakeSerializer)
		{
			var extensionMessageRules = new ExtensionMessagesRules();
			Dictionary<HandshakeMessageType, IHandshakeMessageDeserializer> deserializersDictionary = new Dictionary<HandshakeMessageType, IHandshakeMessageDeserializer>();
			deserializersDictionary.Add(HandshakeMessageType.Certificate, new CertificateDeserializer(extensionMessageRules, bigEndiandReaderPoolForHandshakeSerializer));
			deserializersDictionary.Add(HandshakeMessageType.CertificateRequest, new CertificateRequestDeserializer(extensionMessageRules, bigEndiandReaderPoolForHandshakeSerializer));
			deserializersDictionary.Add(HandshakeMessageType.CertificateVerify, new CertificateVerifyDeserializer(extensionMessageRules, bigEndiandReaderPoolForHandshakeSerializer));
			deserializersDictionary.Add(HandshakeMessageType.ClientHello, new ClientHelloDeserializer(extensionMessageRules, bigEndiandReaderPoolForHandshakeSerializer));
			deserializersDictionary.Add(HandshakeMessageType.ServerHello, new ServerHelloDeserializer(extensionMessageRules, bigEndiandReaderPoolForHandshakeSerializer));
			deserializersDictionary.Add(HandshakeMessageType.EncryptedExtensions, new EncryptedExtensionsDeserializer(extensionMessageRules, bigEndiandReaderPoolForHandshakeSerializer));
			deserializersDictionary.Add(HandshakeMessageType.EndOfEarlyData, new EndOfEarlyDataDeserializer(extensionMessageRules, bigEndiandReaderPoolForHandshakeSerializer));
			deserializersDictionary.Add(HandshakeMessageType.Finished, new FinishedDeserializer(extensionMessageRules, bigEndiandReaderPoolForHandshakeSerializer));
			deserializersDictionary.Add(HandshakeMessageType.KeyUpdate, new KeyUpdateDeserializer(extensionMessageRules, bigEndiandReaderPoolForHandshakeSerializer));
			deserializersDictionary.Add(HandshakeMessageType.NewSessionTicket, new NewSessionTicketDeserializer(extensionMessageRules, bigEndiandReaderPoolForHandshakeSerializer));
			return new HandshakeMessageDeserializerSelector(new ConcurrentDictionary<HandshakeMessageType, IHandshakeMessageDeserializer>(deserializersDictionary), extensionMessageRules, bigEndiandReaderPoolForHandshakeSerializer);
		}

		/// <summary>
		/// Tls13FeatureToggles.UseBigEndianReaderPool picks between a real pool and the disabled
		/// variant; the toggle is read once for each pool created.
		/// </summary>
		private static IBigEndianReaderPool createBigEndianReaderPool()
		{
			if (Tls13FeatureToggles.UseBigEndianReaderPool)
			{
				return new BigEndianReaderPool();
			}
			return new DisabledBigEndianReaderPool();
		}
	}
}
