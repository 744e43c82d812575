/*
 * Accepts the server's Certificate message by storing it and moving to
 * ClientWaitForCertificateVerify. Chain building and verification happen later, in the
 * CertificateVerify state, which reads this stored message back by type.
 */
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.HandshakeProtocol.Processors;
using Rebex.Net.Tls13.PseudoRandomComputation;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Certificates;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Client;

internal class ClientWaitForCertificateState : HandshakeConnectionStateBase
{
    /// <summary>
    /// currentStateId defaults to ClientWaitForCertificate.
    /// ClientWaitForCertificateRequestOrCertificateState passes its own id so it can reuse this
    /// Certificate handler.
    /// </summary>
    public ClientWaitForCertificateState(
        IHandshakeConnectionStateFactory handshakeConnectionStateFactory,
        HandshakeConnectionStateBase previousState,
        IHandshakeMessageSerializer handshakeSerializer,
        HandshakeState currentStateId = HandshakeState.ClientWaitForCertificate)
        : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, currentStateId) { }


    /// <inheritdoc />
    protected override Tls13Result<HandshakeTransitionResult> DoHandleMessage(CertificateMessage message)
    {
        // The next state is created only after storing succeeds, because that state looks the
        // Certificate message up by type.
        return StoreMessage(message)

            .Select(storeMessageResult => (storeMessageResult, waitForCertificateVerifyState: HandshakeConnectionStateFactory
            .CreateState(this, HandshakeState.ClientWaitForCertificateVerify, ScopedServices))
            )
            .Select(transitionResult => new HandshakeTransitionResult(transitionResult.waitForCertificateVerifyState));
    }
}
