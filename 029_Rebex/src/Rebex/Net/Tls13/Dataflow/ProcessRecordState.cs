/*
 * Holds the working state of the record-processing stages: the handshake deserializer result, the
 * handshake connection state, the send-node state, a completion flag and the message built for the
 * channel.
 */
using Rebex.Net.Tls13.AlertProtocol;
using Rebex.Net.Tls13.DataFlow.Nodes;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.HandshakeProtocol.Processors;
using System;

namespace Rebex.Net.Tls13.DataFlow
{
    internal class ProcessRecordState : IDisposable
    {
        public bool IsCompleted { get; set; }

        public DeserializeHandshakeDataResult<HandshakeMessageBase> DeserializeHandshakeNodeState { get; set; }

        public IHandshakeConnectionState ProcessHandshakeMessageState { get; set; }

        public HandshakeSendMessageNode.SendNodeState SendHandshakeMessageState { get; set; }

        public IChannelMessage ChannelMessage { get; set; }

        /// <summary>
        /// Disposal releases only the handshake connection state, and only when one has been set;
        /// the other properties are left untouched.
        /// </summary>
        public void Dispose()
        {
            if (ProcessHandshakeMessageState != null)
            {
                ProcessHandshakeMessageState.Dispose();
            }
        }
    }
}
