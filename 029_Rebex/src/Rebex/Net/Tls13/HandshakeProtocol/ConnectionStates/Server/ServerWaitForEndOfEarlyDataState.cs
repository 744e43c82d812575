/*
 * Server handshake state that waits for the client's EndOfEarlyData message. Its handler passes
 * the message straight to the base class handling and adds no checks or state of its own.
 */
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.HandshakeProtocol.Processors;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Server
{
	internal class ServerWaitForEndOfEarlyDataState : HandshakeConnectionStateBase
	{
		public ServerWaitForEndOfEarlyDataState(IHandshakeConnectionStateFactory handshakeConnectionStateFactory, IHandshakeMessageSerializer messageSerializer, HandshakeConnectionStateBase previousState) :
			base(handshakeConnectionStateFactory, messageSerializer, previousState, HandshakeState.ServerWaitForEndOfEarlyData)
		{
		}

		protected override Tls13Result<HandshakeTransitionResult> DoHandleMessage(EndOfEarlyDataMessage message)
		{
			return base.DoHandleMessage(message);
		}
	}
}
