/*
 * Drives the first server-side handshake state, which has no hash service yet. A
 * ServerHandshakeStartPseudoMessage is stored and its HandshakeSettings are kept on the state,
 * while the machine stays in this same state. A ClientHelloMessage is then stored and hands
 * control to a ServerReceivedClientHello state. AssociateWithTlsConnection can rebind the state to
 * another connection id.
 */
using System.Linq;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.Diagnostics;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.HandshakeProtocol.Processors;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Server;

internal class ServerStartState : HandshakeConnectionStateBase
{
	public ServerStartState(IHandshakeConnectionStateFactory handshakeConnectionStateFactory, IHandshakeMessageSerializer messageSerializer, int tlsConnectionId)
		: base(handshakeConnectionStateFactory, messageSerializer, EndPointRole.Server, HandshakeState.ServerStart, tlsConnectionId, Optional<IHashService>.None)
	{
	}

	protected override Tls13Result<HandshakeTransitionResult> DoHandleMessage(ServerHandshakeStartPseudoMessage message)
	{
		// The start message is stored before the settings are copied, and the transition points
		// back to this instance, so the server keeps waiting here for the ClientHello.
		return StoreMessage(message).SelectMany((HandshakeMessageBase storeStartMessage) => storeSettings(message.HandshakeSettings), (HandshakeMessageBase storeStartMessage, Unit settingsResult) => new HandshakeTransitionResult(this));
	}

	private Tls13Result<Unit> storeSettings(HandshakeSettings settings)
	{
		HandshakeSettings = settings;
		return Unit.Default;
	}

	protected override Tls13Result<HandshakeTransitionResult> DoHandleMessage(ClientHelloMessage message)
	{
		// A ServerReceivedClientHello state already in History is reused; otherwise the factory
		// builds one with this state as its predecessor. SingleOrDefault throws if History holds
		// more than one such state.
		return StoreMessage(message).Select((HandshakeMessageBase storeMessageResult) => new { StoreMessage = storeMessageResult, ExistingWaitForChState = History.SingleOrDefault((IHandshakeConnectionState state) => state.StateId == HandshakeState.ServerReceivedClientHello) }).Select(a => new { a, UsedWaitForChState = a.ExistingWaitForChState ?? HandshakeConnectionStateFactory.CreateState(this, HandshakeState.ServerReceivedClientHello, ScopedServices) })
			.Select(a => new HandshakeTransitionResult(a.UsedWaitForChState));
	}

	/// <summary>
	/// Replaces the connection id given to the constructor; oldTlsSocketId may be null.
	/// </summary>
	public void AssociateWithTlsConnection(int tlsConnectionId, int? oldTlsSocketId)
	{
		TlsConnectionId = tlsConnectionId;
		OldTlsSocketId = oldTlsSocketId;
	}
}
