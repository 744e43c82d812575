/*
 * Client handshake state for a closed connection; it adds no behavior and only tags the base with
 * HandshakeState.ClientDisconnected.
 */
namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Client
{
	using Rebex.Net.Tls13.HandshakeProtocol.Processors;

	internal class ClientDisconnectedState : HandshakeConnectionStateBase
	{
		/// <summary>
		/// The base constructor takes the serializer before the previous state, the reverse of this
		/// constructor's parameter order.
		/// </summary>
		public ClientDisconnectedState(IHandshakeConnectionStateFactory handshakeConnectionStateFactory, HandshakeConnectionStateBase previousState, IHandshakeMessageSerializer handshakeSerializer)
			: base(handshakeConnectionStateFactory, handshakeSerializer, previousState, HandshakeState.ClientDisconnected)
		{
		}
	}
}
