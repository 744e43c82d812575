/*
 * Stateless pseudo-message that tells the connection state to send a NewSessionTicket. It has zero
 * wire length and dispatches to the matching HandleMessage overload.
 */
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.Messages
{
	internal class SendNewSessionTicketPseudoMessage : HandshakeMessageBase
	{
		private SendNewSessionTicketPseudoMessage()
		{
		}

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
			return "SendNewSessionTicketPseudoMessage";
		}

		protected override Tls13Result<HandshakeTransitionResult> DoTriggerTransition(
			IHandshakeConnectionState connectionState)
		{
			return connectionState.HandleMessage(this);
		}
		protected override int GetTlsLength()
		{
			return 0;
		}
		protected override HandshakeMessageType GetMessageType()
		{
			return HandshakeMessageType.SendNewSessionTicketPseudoMessage;
		}

		/// <summary>
		/// The constructor is private, so this single shared instance is the only one, and it
		/// carries no per-connection data.
		/// </summary>
		public static SendNewSessionTicketPseudoMessage Instance = new SendNewSessionTicketPseudoMessage();
	}
}
