/*
 * A pseudo message with no fields and a TLS length of zero. It only marks a client disconnect so
 * that the connection state's HandleMessage overload for it can run.
 */
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;

namespace Rebex.Net.Tls13.HandshakeProtocol.Messages
{
	internal class ClientDisconnectedPseudoMessage : HandshakeMessageBase
	{
		public override bool IsPseudoMessage
		{
			get
			{
				ThrowIfDisposed();
				return true;
			}
		}

		public override string GetMessageName()
		{
			ThrowIfDisposed();
			return "ClientDisconnected";
		}

		protected override Tls13Result<HandshakeTransitionResult> DoTriggerTransition(IHandshakeConnectionState connectionState)
		{
			return connectionState.HandleMessage(this);
		}

		protected override int GetTlsLength()
		{
			return 0;
		}

		protected override HandshakeMessageType GetMessageType()
		{
			return HandshakeMessageType.ClientDisconnectedPseudoMessage;
		}
	}
}
