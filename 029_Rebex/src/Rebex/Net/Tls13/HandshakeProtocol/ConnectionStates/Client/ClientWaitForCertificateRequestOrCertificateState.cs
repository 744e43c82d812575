/*
 * Handles an optional CertificateRequest in the client handshake. The message is accepted only
 * when its request context is empty and its signature algorithms extension passes the common
 * check. It is then stored, and the state moves to ClientWaitForCertificate. A Certificate that
 * arrives instead is handled by the logic inherited from ClientWaitForCertificateState.
 */
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.HandshakeProtocol.Processors;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Client;

internal class ClientWaitForCertificateRequestOrCertificateState : ClientWaitForCertificateState
{
    /// <summary>
    /// Passes its own state id to the base class, so the inherited Certificate handler runs under
    /// ClientWaitForCertificateRequestOrCertificate.
    /// </summary>
    public ClientWaitForCertificateRequestOrCertificateState(
        IHandshakeConnectionStateFactory handshakeConnectionStateFactory,
        IHandshakeMessageSerializer handshakeSerializer,
        HandshakeConnectionStateBase previousState)
        : base(handshakeConnectionStateFactory, previousState, handshakeSerializer, HandshakeState.ClientWaitForCertificateRequestOrCertificate) { }

    /// <inheritdoc />
    protected override Tls13Result<HandshakeTransitionResult> DoHandleMessage(CertificateRequestMessage message)
    {
        // Both checks come before StoreMessage, so a request with a non-empty context or an
        // unacceptable extension is never stored and causes no state change.
        return AuthMessagesCommonLogic.CheckIsEmptyCertificateRequestContext(message)
            .SelectMany(_ => AuthMessagesCommonLogic.CheckSignatureAlgorithmsExtension(message), (checkRequestContextResult, checkSignatureAlgorithmsResult) => (checkRequestContextResult, checkSignatureAlgorithmsResult))

            .SelectMany(_ => StoreMessage(message), (_, storeMessageResult) => (_, storeMessageResult))

            .Select(_ => (_, waitForCertificateState: HandshakeConnectionStateFactory.CreateState(this, HandshakeState.ClientWaitForCertificate, ScopedServices)))

            .Select(_ => new HandshakeTransitionResult(_.waitForCertificateState));
    }
}
