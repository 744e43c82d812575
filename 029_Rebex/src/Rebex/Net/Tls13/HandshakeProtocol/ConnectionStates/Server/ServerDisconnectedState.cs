/*
 * Marks the server handshake as disconnected; it adds no behaviour beyond tagging the base state
 * with HandshakeState.ServerDisconnected.
 */
using Rebex.Net.Tls13.HandshakeProtocol.Processors;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Server
{
    internal class ServerDisconnectedState : HandshakeConnectionStateBase
    {
        /// <summary>
        /// The base receives the serializer before the previous state, the reverse of this
        /// constructor's parameter order.
        /// </summary>
        public ServerDisconnectedState(
            IHandshakeConnectionStateFactory handshakeConnectionStateFactory,
            HandshakeConnectionStateBase previousState,
            IHandshakeMessageSerializer handshakeSerializer)
            : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, HandshakeState.ServerDisconnected)
        {
        }
    }
}
