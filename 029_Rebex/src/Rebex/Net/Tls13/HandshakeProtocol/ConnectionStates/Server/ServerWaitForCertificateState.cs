/*
 * Handles the client's Certificate message after the server has requested one. The message is
 * stored first and then checked. The CertificateRequestContext must be empty. An empty certificate
 * list is rejected only when the start settings require a client certificate. An empty list, once
 * accepted, skips CertificateVerify and goes straight to waiting for Finished. A non-empty list
 * goes on to CertificateVerify.
 */
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.HandshakeProtocol.Processors;
using Rebex.Net.Tls13.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Server;

internal class ServerWaitForCertificateState : HandshakeConnectionStateBase
{
	private const string CERTIFICATE_REQUEST_CONTEXT_SHOULD_BE_EMPTY_ERROR = "CertificateMessage.CertificateRequestContext should be empty.";

	private const string CLIENT_CERTIFICATE_IS_REQUIRED_ERROR = "Client certificate is required, but Certificate.CertificateList is empty.";

	public ServerWaitForCertificateState(IHandshakeConnectionStateFactory handshakeConnectionStateFactory, IHandshakeMessageSerializer messageSerializer, HandshakeConnectionStateBase previousState)
		: base(handshakeConnectionStateFactory, messageSerializer, previousState, HandshakeState.ServerWaitForCertificate)
	{
	}

	protected override Tls13Result<HandshakeTransitionResult> DoHandleMessage(CertificateMessage message)
	{
		// Steps run in this order: store, validate, then choose the next state. The validated
		// value serves only as a gate and is never read.
		return StoreMessage(message).SelectMany((HandshakeMessageBase saveMessage) => validateMessageFormat(message), (HandshakeMessageBase saveMessage, CertificateMessage validateMessageResult) => new { saveMessage, validateMessageResult }).SelectMany(a => selectNextState(message), (a, nextState) => new HandshakeTransitionResult(nextState));
	}

	private Tls13Result<CertificateMessage> validateMessageFormat(CertificateMessage message)
	{
		// A non-empty request context yields an illegal_parameter alert.
		if (!message.CertificateRequestContext.IsEmpty)
		{
			return Tls13Error.CreateIllegalParameterAlert("ServerWaitForCertificateState/validateMessageFormat - CertificateMessage.CertificateRequestContext should be empty.");
		}
		// The start pseudo message is fetched only for an empty list. UnsafeGetValue relies on
		// ServerStartState having stored it. If a certificate is not required, an empty list is
		// accepted.
		if (message.CertificateList.IsEmpty && GetHandshakeMessage<ServerHandshakeStartPseudoMessage>(HandshakeMessageType.ServerHandshakeStartPseudoMessage).UnsafeGetValue().IsClientCertificateRequired())
		{
			return Tls13Error.CreateCertificateRequiredAlert("ServerWaitForCertificateState/validateMessageFormat - Client certificate is required, but Certificate.CertificateList is empty.");
		}
		return message;
	}

	private Tls13Result<IHandshakeConnectionState> selectNextState(CertificateMessage message)
	{
		// For example, an empty list leads to ServerWaitForFinished, because there is nothing to
		// verify. A list with one certificate leads to ServerWaitForCertificateVerify.
		return HandshakeConnectionStateFactory.CreateState(this, message.CertificateList.IsEmpty ? HandshakeState.ServerWaitForFinished : HandshakeState.ServerWaitForCertificateVerify, ScopedServices).ToTls13Result();
	}
}
