/*
 * Pseudo-message with no wire form. When triggered, it passes itself to the connection state's
 * HandleMessage overload for this type to start a key update.
 */
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.Messages
{
	internal class InitKeyUpdatePseudoMessage : HandshakeMessageBase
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
			return "InitKeyUpdatePseudoMessage";
		}

		protected override Tls13Result<HandshakeTransitionResult> DoTriggerTransition(IHandshakeConnectionState connectionState)
		{
			return connectionState.HandleMessage(this);
		}
		/// <summary>
		/// Zero because this message is never serialized.
		/// </summary>
		protected override int GetTlsLength()
		{
			return 0;
		}
		protected override HandshakeMessageType GetMessageType()
		{
			return HandshakeMessageType.InitKeyUpdatePseudoMessage;
		}
	}
}
