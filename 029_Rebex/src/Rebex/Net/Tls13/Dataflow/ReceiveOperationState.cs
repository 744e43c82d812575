/*
 * Bundles the stage functions of the TLS 1.3 receive pipeline, together with a log and the shared
 * ProcessRecordState, into one object that exposes them read-only. Each stage is a delegate that
 * takes an input and a per-stage state (Unit when it keeps none), most also take an
 * IDataFlowContext, and most return a TransformFuncResultPair with the next state and a
 * Tls13Result. The delegate types chain. Raw bytes from ReceiveRawDataNode fit
 * RecordDeserializerNode, whose results fit FullRecordValidatorNode. Record results fit
 * HandshakeDeserializerNode, then ProcessHandshakeMessageNode and HandshakeSendMessageNode.
 * Alerts, handshake transitions and application data records fit the CreateDataReceivedMessage
 * builders that yield IChannelMessage values.
 */
using Rebex.Net.Tls13.AlertProtocol;
using Rebex.Net.Tls13.DataFlow.Nodes;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.RecordProtocol.Processors;
using Rebex.Utils;
using Rebex.Utils.Functional;
using System;
using System.Threading.Tasks;
using Rebex.Net.DataFlow;
using Rebex.Net.Tls13.HandshakeProtocol.Processors;

namespace Rebex.Net.Tls13.DataFlow
{
    internal class ReceiveOperationState
    {
        /// <summary>
        /// Stores each argument unchanged; no argument is checked for null, so a missing stage
        /// shows up only when it is invoked.
        /// </summary>
        public ReceiveOperationState(
            ILog log,
            Func<ReceiveDataRequest, ReceiveRawDataNode.ReceiveNodeState, IDataFlowContext, Task<TransformFuncResultPair<ReceiveRawDataNode.ReceiveNodeState, Tls13Result<ArrayView<byte>>>>> receiveRawDataNode,
            Func<ArrayView<byte>, RecordDeserializerNode.DeserializerState, IDataFlowContext, TransformFuncResultPair<RecordDeserializerNode.DeserializerState, Tls13Result<DeserializeRecordResult>>> recordDeserializerNode,
            Func<Tls13Result<DeserializeRecordResult>, DeserializeRecordResult, IDataFlowContext, TransformFuncResultPair<DeserializeRecordResult, Tls13Result<DeserializeRecordResult>>> fullRecordValidatorNode,
            Func<DeserializeRecordResult, DeserializeHandshakeDataResult<HandshakeMessageBase>, IDataFlowContext, TransformFuncResultPair<DeserializeHandshakeDataResult<HandshakeMessageBase>, Tls13Result<HandshakeMessageBase>>>handshakeDeserializerNode,
            Func<HandshakeMessageBase, IHandshakeConnectionState, TransformFuncResultPair<IHandshakeConnectionState, Tls13Result<HandshakeTransitionResult>>> processHandshakeMessageNode,
            Func<HandshakeTransitionResult, HandshakeSendMessageNode.SendNodeState, TransformFuncResultPair<HandshakeSendMessageNode.SendNodeState, Tls13Result<HandshakeTransitionResult>>> handshakeSendMessageNode,
            Func<Tls13Result<IChannelMessage>, Unit, IDataFlowContext, Task<TransformFuncResultPair<Unit, Tls13Result<IChannelMessage>>>> processReceiveErrorNode,
            Func<Tls13Result<DeserializeRecordResult>, Tls13Result<Alert>> processAlertNode,
            Func<Tls13Result<Alert>, Unit, IDataFlowContext, Task<TransformFuncResultPair<Unit, Tls13Result<Alert>>>> processAlertErrorNode,
            Func<Alert, Unit, IDataFlowContext, TransformFuncResultPair<Unit, Tls13Result<IChannelMessage>>> createDataReceivedMessageFromAlertNode,
            Func<HandshakeTransitionResult, Unit, IDataFlowContext, TransformFuncResultPair<Unit, Tls13Result<IChannelMessage>>> createDataReceivedMessageFromHandshakeNode,
            Func<DeserializeRecordResult, Unit, IDataFlowContext, TransformFuncResultPair<Unit, Tls13Result<IChannelMessage>>> createDataReceivedMessageFromAppDataNode,
            Func<Tls13Result<HandshakeMessageBase>, Unit, IDataFlowContext, TransformFuncResultPair<Unit, Tls13Result<HandshakeMessageBase>>> tlsDowngradeNodeReceive,
            Func<Tls13Result<HandshakeTransitionResult>, Unit, IDataFlowContext, TransformFuncResultPair<Unit, Tls13Result<HandshakeTransitionResult>>> tlsDowngradeNodeSend,
            ProcessRecordState processRecordState)
        {
            Log = log;
            ReceiveRawDataNode = receiveRawDataNode;
            RecordDeserializerNode = recordDeserializerNode;
            FullRecordValidatorNode = fullRecordValidatorNode;
            HandshakeDeserializerNode = handshakeDeserializerNode;
            ProcessHandshakeMessageNode = processHandshakeMessageNode;
            HandshakeSendMessageNode = handshakeSendMessageNode;
            ProcessReceiveErrorNode = processReceiveErrorNode;
            ProcessAlertNode = processAlertNode;
            ProcessAlertErrorNode = processAlertErrorNode;
            CreateDataReceivedMessageFromAlertNode = createDataReceivedMessageFromAlertNode;
            CreateDataReceivedMessageFromHandshakeNode = createDataReceivedMessageFromHandshakeNode;
            CreateDataReceivedMessageFromAppDataNode = createDataReceivedMessageFromAppDataNode;
            TlsDowngradeNodeReceive = tlsDowngradeNodeReceive;
            TlsDowngradeNodeSend = tlsDowngradeNodeSend;
            ProcessRecordState = processRecordState;
        }

        public ILog Log { get; private set; }

        /// <summary>
        /// Asynchronous stage that receives bytes for a request, carrying ReceiveNodeState from one
        /// call to the next and returning a byte view inside a Tls13Result.
        /// </summary>
        public Func<ReceiveDataRequest, ReceiveRawDataNode.ReceiveNodeState, IDataFlowContext, Task<TransformFuncResultPair<ReceiveRawDataNode.ReceiveNodeState, Tls13Result<ArrayView<byte>>>>> ReceiveRawDataNode { get; private set; }

        /// <summary>
        /// Turns a byte view into a DeserializeRecordResult, carrying DeserializerState from one
        /// call to the next.
        /// </summary>
        public Func<ArrayView<byte>, RecordDeserializerNode.DeserializerState, IDataFlowContext, TransformFuncResultPair<RecordDeserializerNode.DeserializerState, Tls13Result<DeserializeRecordResult>>> RecordDeserializerNode { get; private set; }

        /// <summary>
        /// Takes a deserialize result, keeps a DeserializeRecordResult as its state and returns a
        /// result of the same type as its input.
        /// </summary>
        public Func<Tls13Result<DeserializeRecordResult>, DeserializeRecordResult, IDataFlowContext, TransformFuncResultPair<DeserializeRecordResult, Tls13Result<DeserializeRecordResult>>> FullRecordValidatorNode { get; private set; }

        /// <summary>
        /// Its state has the same type as ProcessRecordState.DeserializeHandshakeNodeState; its
        /// output is a single handshake message.
        /// </summary>
        public Func<DeserializeRecordResult, DeserializeHandshakeDataResult<HandshakeMessageBase>, IDataFlowContext, TransformFuncResultPair<DeserializeHandshakeDataResult<HandshakeMessageBase>, Tls13Result<HandshakeMessageBase>>> HandshakeDeserializerNode { get; private set; }

        /// <summary>
        /// Takes no context: applies a handshake message to an IHandshakeConnectionState and
        /// returns the resulting transition.
        /// </summary>
        public Func<HandshakeMessageBase, IHandshakeConnectionState, TransformFuncResultPair<IHandshakeConnectionState, Tls13Result<HandshakeTransitionResult>>> ProcessHandshakeMessageNode { get; private set; }

        /// <summary>
        /// Also context-free; its state has the same type as
        /// ProcessRecordState.SendHandshakeMessageState.
        /// </summary>
        public Func<HandshakeTransitionResult, HandshakeSendMessageNode.SendNodeState, TransformFuncResultPair<HandshakeSendMessageNode.SendNodeState, Tls13Result<HandshakeTransitionResult>>> HandshakeSendMessageNode { get; private set; }

        /// <summary>
        /// Asynchronous stage over an IChannelMessage result whose Unit state means nothing is
        /// carried between calls.
        /// </summary>
        public Func<Tls13Result<IChannelMessage>, Unit, IDataFlowContext, Task<TransformFuncResultPair<Unit, Tls13Result<IChannelMessage>>>> ProcessReceiveErrorNode { get; private set; }

        /// <summary>
        /// The one stage with neither state nor context: a plain mapping from a record result to an
        /// alert result.
        /// </summary>
        public Func<Tls13Result<DeserializeRecordResult>, Tls13Result<Alert>> ProcessAlertNode { get; private set; }

        /// <summary>
        /// Asynchronous, stateless stage whose input and output are both alert results.
        /// </summary>
        public Func<Tls13Result<Alert>, Unit, IDataFlowContext, Task<TransformFuncResultPair<Unit, Tls13Result<Alert>>>> ProcessAlertErrorNode { get; private set; }

        /// <summary>
        /// This and the next two are stateless builders, each turning one kind of received item
        /// (alert, handshake transition, application data record) into an IChannelMessage.
        /// </summary>
        public Func<Alert, Unit, IDataFlowContext, TransformFuncResultPair<Unit, Tls13Result<IChannelMessage>>> CreateDataReceivedMessageFromAlertNode { get; private set; }

        public Func<HandshakeTransitionResult, Unit, IDataFlowContext, TransformFuncResultPair<Unit, Tls13Result<IChannelMessage>>> CreateDataReceivedMessageFromHandshakeNode { get; private set; }

        public Func<DeserializeRecordResult, Unit, IDataFlowContext, TransformFuncResultPair<Unit, Tls13Result<IChannelMessage>>> CreateDataReceivedMessageFromAppDataNode { get; private set; }

        /// <summary>
        /// Stateless stage whose input and output are both handshake message results.
        /// </summary>
        public Func<Tls13Result<HandshakeMessageBase>, Unit, IDataFlowContext, TransformFuncResultPair<Unit, Tls13Result<HandshakeMessageBase>>> TlsDowngradeNodeReceive { get; private set; }

        /// <summary>
        /// Stateless counterpart for the send side, with handshake transition results as input and
        /// output.
        /// </summary>
        public Func<Tls13Result<HandshakeTransitionResult>, Unit, IDataFlowContext, TransformFuncResultPair<Unit, Tls13Result<HandshakeTransitionResult>>> TlsDowngradeNodeSend { get; private set; }

        /// <summary>
        /// A reference type, so every caller reading this property gets and shares the same
        /// instance.
        /// </summary>
        public ProcessRecordState ProcessRecordState { get; private set; }
    }
}
