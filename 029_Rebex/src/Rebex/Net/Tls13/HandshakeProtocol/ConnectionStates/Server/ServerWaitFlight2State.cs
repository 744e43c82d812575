/*
 * Acts as the server state that is entered after its second flight goes out. It first runs the
 * base entry handling. It then looks at the output messages of the previous transition to pick
 * where the client's reply leads. If those messages hold a CertificateRequest, the next state
 * waits for the client Certificate; otherwise it waits for Finished. The base result's
 * OutputMessages are copied into the new transition, so messages produced on entry still reach the
 * caller.
 */
using System;
using System.Linq;
using Rebex.Net.Tls13.Common;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.HandshakeProtocol.Processors;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Server;

internal class ServerWaitFlight2State : HandshakeConnectionStateBase
{
	public ServerWaitFlight2State(IHandshakeConnectionStateFactory handshakeConnectionStateFactory, IHandshakeMessageSerializer messageSerializer, HandshakeConnectionStateBase previousState)
		: base(handshakeConnectionStateFactory, messageSerializer, previousState, HandshakeState.ServerWaitFlight2)
	{
	}

	protected override Tls13Result<HandshakeTransitionResult> DoHandleMessage(EntryNewStatePseudoMessage message)
	{
		// Pairs the next state with baseResult.OutputMessages; building the result with only
		// nextState would drop those messages.
		return base.DoHandleMessage(message).SelectMany((Func<HandshakeTransitionResult, Tls13Result<IHandshakeConnectionState>>)((HandshakeTransitionResult baseResult) => selectNextState(message)), (Func<HandshakeTransitionResult, IHandshakeConnectionState, HandshakeTransitionResult>)((HandshakeTransitionResult baseResult, IHandshakeConnectionState nextState) => new HandshakeTransitionResult(nextState, baseResult.OutputMessages)));
	}

	private Tls13Result<IHandshakeConnectionState> selectNextState(EntryNewStatePseudoMessage message)
	{
		// UnsafeGetValue assumes the entry message carries the last transition result.
		OneItemOrArray<HandshakeMessageKeyScheduleResultPair> outputMessages = message.LastHandshakeTransitionResult.UnsafeGetValue().OutputMessages;
		// OneItemOrArray has two shapes, so both must be checked. A lone CertificateRequest, or an
		// array in which any item is one, means a client certificate was asked for.
		if ((outputMessages.HasOneItem && outputMessages.OneItem.HandshakeMessage.Header.MessageType == HandshakeMessageType.CertificateRequest) || (outputMessages.HasArray && outputMessages.ItemsView.Any((HandshakeMessageKeyScheduleResultPair pair) => pair.HandshakeMessage.Header.MessageType == HandshakeMessageType.CertificateRequest)))
		{
			return HandshakeConnectionStateFactory.CreateState(this, HandshakeState.ServerWaitForCertificate, ScopedServices).ToTls13Result();
		}
		// When no CertificateRequest was sent, the client sends no Certificate, and Finished is
		// the next expected message.
		return HandshakeConnectionStateFactory.CreateState(this, HandshakeState.ServerWaitForFinished, ScopedServices).ToTls13Result();
	}
}
