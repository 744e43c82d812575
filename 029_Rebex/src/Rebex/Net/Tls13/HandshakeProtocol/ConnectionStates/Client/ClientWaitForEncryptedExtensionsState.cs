/*
 * Handles the client's side of a TLS 1.3 handshake when the server's EncryptedExtensions message
 * arrives. DoHandleMessage first stores the message for the transcript hash. It then reads the
 * last ClientHello and the ServerHello and chains three steps over Tls13Result: extension
 * conformance, the early_data check and the ALPN check. Each check can return an illegal_parameter
 * alert, and the ALPN step also writes the negotiated protocol into the shared ITlsConnectionInfo.
 * The next state is chosen solely from whether the ServerHello carried a pre-shared key extension.
 */
using System;
using System.Linq;
using Rebex.Helpers.Validation;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.HandshakeProtocol.Processors;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils.Functional;
using ExtensionType = global::ollck.ExtensionType;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Client
{
    /// <summary>
    /// Describes the state of the handshake connection, when EncryptedExtensionsMessage is expected and handled by client.
    /// </summary>
    internal class ClientWaitForEncryptedExtensionsState : HandshakeConnectionStateBase
    {
        /// <summary>
        /// Error used when the server accepts early_data but its ServerHello selected a PSK
        /// identity other than index 0, the first identity the client offered.
        /// </summary>
        private const string PRESHAREDKEY_EXTENSION_SELECTED_IDENTITY_MUST_BE_ZERO_ERROR = "ServerHello PresharedKeyExtension.SelectedIdentity is not 0, but server sends " +
            "early_data extension.";

        private const string EARLY_DATA_EXTENSION_NOT_ALLOWED_ERROR = "Server sends EarlyDataIndication extension, but ServerHello does not contain PresharedKeyExtension.";

        private const string ALPN_EXTENSION_SELECTED_PROTOCOL_NOT_ADVERTISED_ERROR =
            "Server selected application protocol not advertised by the client in the ALPN extension.";

        /// <summary>
        /// Receives the negotiated application protocol; it is written only after the server's
        /// choice has been matched against the client's offer.
        /// </summary>
        private readonly ITlsConnectionInfo _tlsConnectionInfo;

        public ClientWaitForEncryptedExtensionsState(
            IHandshakeConnectionStateFactory handshakeConnectionStateFactory,
            HandshakeConnectionStateBase previousState,
            IHandshakeMessageSerializer handshakeSerializer,
            ITlsConnectionInfo tlsConnectionInfo
        ) : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, HandshakeState.ClientWaitForEncryptedExtensions)
        {
            // A null connection info is rejected at construction, so
            // publishSelectedApplicationProtocol can assign to it without checks.
            Require.NotNull(tlsConnectionInfo, "tlsConnectionInfo");

            _tlsConnectionInfo = tlsConnectionInfo;
        }

        protected override Tls13Result<HandshakeTransitionResult> DoHandleMessage(
            EncryptedExtensionsMessage message)
        {
            return
                // Stores the current Encrypted Extensions message for the next transcript hash calculation.
                StoreMessage(message)
                    // Retrieves the last client hello and server hello messages.
                    .Select(storeMessageResult => new { storeMessageResult, clientHello = LastClientHelloMessage.UnsafeGetValue() })
                    .Select(a => new { a.storeMessageResult, a.clientHello, serverHello = ServerHelloMessage.UnsafeGetValue() })
                    // Checks whether 'EncryptedExtensions' extensions correspond with negotiated extensions according to RFC 8446.
                    .SelectMany(a => CheckMessageExtensions(a.clientHello, message), (a, checkExtensionsResult) => new { a, checkExtensionsResult })
                    // Checks supplemental server's EarlyData extension.
                    .SelectMany(a => checkPskEarlyData(message, a.a.serverHello), (a, checkPskEarlyDataResult) => new { a, checkPskEarlyDataResult })
                    // Optionally publish the application protocol negotiated by ALPN.
                    .SelectMany(a => publishSelectedApplicationProtocol(message, a.a.a.clientHello), (a, selectedApplicationProtocol) => new { a, selectedApplicationProtocol })
                    // Returns transition result specifying the new state.
                    .Select(a => new { a, newState = selectNewState(a.a.a.a.serverHello) })
                    .Select(a => new HandshakeTransitionResult(a.newState));
        }

        /// <summary>
        /// If the server sent no ALPN extension this succeeds and leaves ApplicationProtocol
        /// unchanged. Otherwise the server's selected name must be one the ClientHello listed. For
        /// example, offering "h2" and "http/1.1" and receiving "h2" passes and stores "h2", while
        /// receiving "x" yields an illegal_parameter alert.
        /// </summary>
        private Tls13Result<Unit> publishSelectedApplicationProtocol(
            EncryptedExtensionsMessage message,
            ClientHelloMessage clientHello)
        {
            if (!message.HasExtension(ExtensionType.ApplicationLayerProtocolNegotiation))
                return Unit.Default;

            string selectedAlpnProtocol = message.GetExtension(ExtensionType.ApplicationLayerProtocolNegotiation)
                .UnsafeGetValue()
                .AsTypedExtension<AppLayerProtocolNegotiationExtension>()
                .SelectedProtocol;

            // The match uses LINQ Contains, which compares the strings with the default ordinal
            // string equality.
            if (!clientHello.GetExtension(ExtensionType.ApplicationLayerProtocolNegotiation)
                .UnsafeGetValue()
                .AsTypedExtension<AppLayerProtocolNegotiationExtension>()
                .ProtocolNameList.Contains(selectedAlpnProtocol))
            {
                return Tls13Error.CreateIllegalParameterAlert(
                    $"{nameof(ClientWaitForEncryptedExtensionsState)}/getSelectedApplicationProtocol - " +
                    ALPN_EXTENSION_SELECTED_PROTOCOL_NOT_ADVERTISED_ERROR);
            }

            // Assigned only on success, so a rejected selection never reaches the connection info.
            _tlsConnectionInfo.ApplicationProtocol = selectedAlpnProtocol;

            return Unit.Default;
        }

        /// <summary>
        /// A missing early_data extension is not an error. If it is present, the handshake must be
        /// PSK-based and the server must have picked identity 0.
        /// </summary>
        private static Tls13Result<Unit> checkPskEarlyData(
            EncryptedExtensionsMessage message,
            ServerHelloMessage serverHello)
        {
            if (!message.HasExtension(ExtensionType.EarlyData))
                return Unit.Default;

            // Without a pre-shared key in ServerHello there is nothing for early data to be tied
            // to, so its presence is rejected.
            if (!serverHello.HasPresharedKeyExtension)
            {
                return Tls13Error.CreateIllegalParameterAlert(
                    $"{nameof(ClientWaitForEncryptedExtensionsState)}/{nameof(checkPskEarlyData)} - " +
                    EARLY_DATA_EXTENSION_NOT_ALLOWED_ERROR);
            }

            // SelectedIdentity indexes the ClientHello's PSK identity list; any value but 0 (for
            // example 1) fails here.
            if (serverHello.GetExtension(ExtensionType.PreSharedKey).UnsafeGetValue().AsTypedExtension<PresharedKeyExtension>().SelectedIdentity != 0)
            {
                return Tls13Error.CreateIllegalParameterAlert(
                    $"{nameof(ClientWaitForEncryptedExtensionsState)}/{nameof(checkPskEarlyData)} - " +
                    PRESHAREDKEY_EXTENSION_SELECTED_IDENTITY_MUST_BE_ZERO_ERROR);
            }

            return Unit.Default;
        }

        /// <summary>
        /// A PSK handshake skips the server certificate and goes straight to waiting for Finished;
        /// otherwise a CertificateRequest or the certificate is expected next.
        /// </summary>
        private IHandshakeConnectionState selectNewState(ServerHelloMessage serverHelloMessage)
        {
            // Uses the same pre-shared key test as checkPskEarlyData, so early data can only have
            // been accepted on the PSK branch. ScopedServices is passed on to whichever state is
            // created.
            if (usingPskMode(serverHelloMessage))
                return HandshakeConnectionStateFactory.CreateState(this, HandshakeState.ClientWaitForFinished, ScopedServices);
            return HandshakeConnectionStateFactory.CreateState(this, HandshakeState.ClientWaitForCertificateRequestOrCertificate, ScopedServices);
        }

        /// <summary>
        /// The PSK decision is read solely from the ServerHello, not from the extensions checked in
        /// this state.
        /// </summary>
        private static bool usingPskMode(ServerHelloMessage serverHelloMessage)
        {
            return serverHelloMessage.HasPresharedKeyExtension;
        }
    }
}
