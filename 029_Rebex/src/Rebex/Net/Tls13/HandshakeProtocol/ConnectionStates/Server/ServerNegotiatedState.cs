/*
 * Builds the server's first TLS 1.3 flight after negotiation: ServerHello, EncryptedExtensions, an
 * optional CertificateRequest, the server certificate messages unless a PSK ticket is resumed, and
 * Finished. DoHandleMessage chains the steps as a query over Tls13Result, so the first failing
 * step ends the chain and its error becomes the result. Every builder appends to one shared list
 * of outgoing messages, each paired with the key schedule result to encrypt it with. Each message
 * is then serialized and stored so that it joins the transcript. The chain also fills the state's
 * HashService, LastTlsSecrets, ServerCertificate and SelectedPskTicket. It publishes the
 * negotiated cipher, application protocol and ticket to the connection info, then moves to
 * ServerWaitFlight2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.CryptoServices.Extensions;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Net.Tls13.CryptoServices.MessageIntegrity;
using Rebex.Net.Tls13.CryptoServices.PresharedKey;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Client;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.HandshakeProtocol.Processors;
using Rebex.Net.Tls13.PseudoRandomComputation;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Server
{
    internal class ServerNegotiatedState : HandshakeConnectionStateBase
    {
        /// <summary>
        /// Appended to the step prefix in the handshake failure alert raised when the PSK binders
        /// differ.
        /// </summary>
        private const string INVALID_PSK_BINDER_VALUE = "CLient/Server Preshared Key binder value mismatch.";

        private readonly IPskBinderEntryService _binderEntryService;
        private readonly IServerCertificateService _certificateService;
        private readonly IHashServiceProvider _hashServiceProvider;
        private readonly IKeyScheduleService _keyScheduleService;
        private readonly IPrivatePublicKeyPairGenerator _privatePublicKeyPairGenerator;
        private readonly IRandomBytesGenerator _randomBytesGenerator;
        private readonly IServerVerifyFinishedDataService _serverVerifyFinishedDataService;
        private readonly ITlsConnectionInfo _tlsConnectionInfo;

        /// <summary>
        /// Receives the services this state needs for the handshake. The factory, serializer and
        /// previous state go to the base, and every other argument is checked here, so a null one
        /// throws ArgumentNullException before any field is set.
        /// </summary>
        public ServerNegotiatedState(IHandshakeConnectionStateFactory handshakeConnectionStateFactory,
                                     IHandshakeMessageSerializer messageSerializer,
                                     HandshakeConnectionStateBase previousState,
                                     IRandomBytesGenerator randomBytesGenerator,
                                     IPrivatePublicKeyPairGenerator privatePublicKeyPairGenerator,
                                     IKeyScheduleService keyScheduleService,
                                     IHashServiceProvider hashServiceProvider,
                                     IServerCertificateService certificateService,
                                     IServerVerifyFinishedDataService serverVerifyFinishedDataService,
                                     IPskBinderEntryService binderEntryService,
                                     ITlsConnectionInfo tlsConnectionInfo)
            : base(handshakeConnectionStateFactory, messageSerializer, previousState,
                HandshakeState.ServerNegotiated)
        {
            if (randomBytesGenerator == null)
            {
                throw new ArgumentNullException(nameof(randomBytesGenerator));
            }

            if (privatePublicKeyPairGenerator == null)
            {
                throw new ArgumentNullException(nameof(privatePublicKeyPairGenerator));
            }

            if (keyScheduleService == null)
            {
                throw new ArgumentNullException(nameof(keyScheduleService));
            }

            if (hashServiceProvider == null)
            {
                throw new ArgumentNullException(nameof(hashServiceProvider));
            }

            if (certificateService == null)
            {
                throw new ArgumentNullException(nameof(certificateService));
            }

            if (serverVerifyFinishedDataService == null)
            {
                throw new ArgumentNullException(nameof(serverVerifyFinishedDataService));
            }

            if (binderEntryService == null)
            {
                throw new ArgumentNullException(nameof(binderEntryService));
            }

            if (tlsConnectionInfo == null)
            {
                throw new ArgumentNullException(nameof(tlsConnectionInfo));
            }

            _randomBytesGenerator = randomBytesGenerator;
            _privatePublicKeyPairGenerator = privatePublicKeyPairGenerator;
            _keyScheduleService = keyScheduleService;
            _hashServiceProvider = hashServiceProvider;
            _certificateService = certificateService;
            _serverVerifyFinishedDataService = serverVerifyFinishedDataService;
            _binderEntryService = binderEntryService;
            _tlsConnectionInfo = tlsConnectionInfo;
        }

        /// <summary>
        /// The order matters. Early secrets must exist before the binder check. ServerHello must
        /// come before the handshake secrets because it stores the server key pair that
        /// generateHandshakeSecrets reads. Finished must follow every message it covers. App
        /// secrets are derived from the LastTlsSecrets that generateHandshakeSecrets sets.
        /// toBeSendMessages is one shared list that each builder appends to in send order.
        /// </summary>
        protected override Tls13Result<HandshakeTransitionResult> DoHandleMessage(
            ServerNegotiatedParamsPseudoMessage message)
        {
            return from storeResult in StoreMessage(message)
                   let toBeSendMessages = new List<HandshakeMessageKeyScheduleResultPair>()
                   from hashService in createHashService(message.CipherSuiteHashAlgorithmId)
                   from earlySecrets in generateEarlySecrets(message, hashService)
                   from validateBinderResult in tryValidatePskBinder(message, earlySecrets)
                   from serverHelloResult in createServerHello(message, toBeSendMessages)
                   from handshakeSecrets in generateHandshakeSecrets(message, earlySecrets)
                   from encryptedExtensionsResult in createEncryptedExtensionsMessage(message, toBeSendMessages, handshakeSecrets)
                   from certificateRequestResult in tryCreateClientCertificateRequest(message, toBeSendMessages, handshakeSecrets)
                   from serverCertificate in createCertificateResponse(message, toBeSendMessages, handshakeSecrets, hashService)
                   from createFinishedResult in AuthMessagesCommonLogic.CreateFinished(toBeSendMessages, false,
                       _serverVerifyFinishedDataService.CalculateServerVerifyData, handshakeSecrets, false, hashService, this)
                   from storeManagedServerCertificateResult in storeManagedServerCertificate(serverCertificate)
                   from appSecrets in generateAppSecrets()
                   from handshakeSecretsWithAppEncryptor in prepareHandshakeSecretsWithAppEncryptor(handshakeSecrets, appSecrets)
                   from publishInfoResult in publishTlsDataToTlsConnectionInfo(message)
                   let nextState = HandshakeConnectionStateFactory.CreateState(this, HandshakeState.ServerWaitFlight2, ScopedServices)
                   select new HandshakeTransitionResult(nextState, toBeSendMessages.ToArray());
        }

        /// <summary>
        /// Returns at once on a PSK resumption, since createCertificateResponse then yields None.
        /// </summary>
        private Tls13Result<Unit> storeManagedServerCertificate(Optional<CertificateChain> serverCertificate)
        {
            if (serverCertificate.IsNone)
            {
                return Unit.Default;
            }

            var certificateChain = serverCertificate.UnsafeGetValue();
            // The state keeps its own managed clone of the chain. The connection info gets a
            // further clone, and any client certificate it already holds is carried over into the
            // new pair.
            ServerCertificate = certificateChain.GetManagedClone();
            _tlsConnectionInfo.CertificatePair = new ClientServerCertificatePair(
                _tlsConnectionInfo.CertificatePair.Select(pair => pair.ClientCertificate).Join(),
                ServerCertificate.Select(chain => chain.GetManagedClone()));
            return Unit.Default;
        }

        private Tls13Result<Unit> publishTlsDataToTlsConnectionInfo(ServerNegotiatedParamsPseudoMessage message)
        {
            _tlsConnectionInfo.ApplicationProtocol = message.SelectedApplicationProtocol;
            // The public cipher descriptor combines the protocol version, key exchange group and
            // cipher suite.
            var tlsCipher = Tls13EnumHelper.GetTlsCipher(message.SelectedVersion, message.SelectedNamedGroup, message.SelectedCipherSuite);
            _tlsConnectionInfo.Cipher = tlsCipher;
            // A last PSK ticket is recorded only when this handshake resumes one. Otherwise the
            // previous value stays in place.
            if (message.UsingPskSessionTicket)
            {
                var sessionTicketData = message.SelectedPskSessionTicket.UnsafeGetValue();
                _tlsConnectionInfo.LastPskSessionTicket = sessionTicketData.PskSessionTicket;
            }
            return Unit.Default;
        }

        /// <summary>
        /// Merges the handshake secrets with an encryptor for the application secrets. The merged
        /// result replaces LastTlsSecrets, which the next state reads.
        /// </summary>
        private Tls13Result<KeyScheduleResultBase> prepareHandshakeSecretsWithAppEncryptor(
            KeyScheduleResultBase handshakeSecrets, KeyScheduleResultBase appSecrets)
        {
            var handshakeSecretsWithAppEncryptor =
                _keyScheduleService.PrepareHandshakeSecretsWithAppSecretsEncryptor(handshakeSecrets,
                appSecrets);

            LastTlsSecrets = handshakeSecretsWithAppEncryptor;

            return handshakeSecretsWithAppEncryptor;
        }

        private Tls13Result<List<HandshakeMessageKeyScheduleResultPair>> tryCreateClientCertificateRequest(
            ServerNegotiatedParamsPseudoMessage message, List<HandshakeMessageKeyScheduleResultPair> toBeSendMessages,
           KeyScheduleResultBase handshakeSecrets)
        {
            // A CertificateRequest is sent only when the negotiated settings ask for client
            // authentication. Otherwise the list comes back unchanged.
            if (!message.ShouldRequestClientCertificate())
            {
                return toBeSendMessages;
            }

            var ch = message.StartPseudoMessage.HandshakeSettings;

            var extensions = HandshakeExtensionsOwner.Create();

            // The request offers the signature algorithms taken from the handshake settings.
            var signatureSchemeListExtension = new SignatureSchemeListExtension(
                ExtensionTypes.SIGNATURE_ALGORITHMS, ch.SignatureAlgorithms,
                    HandshakeMessageType.CertificateRequest);
            extensions.AddExtension(signatureSchemeListExtension);

            // Allowed authorities are looked up by the requested server name. The extension is
            // added only when that list is non-empty, so an empty list sends no
            // certificate_authorities extension.
            var certificateAuthoritiesData = _certificateService.GetAllowedAuthoritiesFor(ch.ServerName);

            if (!certificateAuthoritiesData.IsEmpty)
            {
                var certificateAuthoritiesExtension = new CertificateAuthoritiesExtension(
                    certificateAuthoritiesData, HandshakeMessageType.CertificateRequest);
                extensions.AddExtension(certificateAuthoritiesExtension);
            }

            // An empty request context is used. The message is queued under the handshake secrets
            // and then stored, so it becomes part of the transcript that Finished covers.
            var certificateRequest = new CertificateRequestMessage(ArrayView<byte>.Empty, extensions);
            toBeSendMessages.Add(new HandshakeMessageKeyScheduleResultPair(certificateRequest, handshakeSecrets));

            return SerializeMessage(certificateRequest).SelectMany(
                serializeCRResult => StoreMessage(certificateRequest),
                (serializeCRResult, storeCRResult) => toBeSendMessages);
        }

        private Tls13Result<List<HandshakeMessageKeyScheduleResultPair>> createEncryptedExtensionsMessage(
            ServerNegotiatedParamsPseudoMessage message, List<HandshakeMessageKeyScheduleResultPair> toBeSendMessages,
            KeyScheduleResultBase handshakeSecrets)
        {
            // The ALPN extension is included only when a protocol was selected. A null or empty
            // name sends EncryptedExtensions with no extensions.
            var extensions = string.IsNullOrEmpty(message.SelectedApplicationProtocol)
                ? HandshakeExtensionsOwner.Empty
                : createExtensions(new AppLayerProtocolNegotiationExtension(message.SelectedApplicationProtocol,
                    HandshakeMessageType.EncryptedExtensions));

            var encryptedExtensions = new EncryptedExtensionsMessage(extensions);

            // The message is queued before serialization. If serializing or storing fails, the
            // whole chain fails, so the list is not sent.
            toBeSendMessages.Add(new HandshakeMessageKeyScheduleResultPair(encryptedExtensions, handshakeSecrets));

            return SerializeMessage(encryptedExtensions).SelectMany(serializeMessageResult
                => StoreMessage(encryptedExtensions),
                (serializeMessageResult, storeMessageResult) => toBeSendMessages);
        }

        private static IHandshakeExtensionsOwner createExtensions(
            AppLayerProtocolNegotiationExtension appLayerProtocolNegotiationExtension)
        {
            var owner = HandshakeExtensionsOwner.Create();
            owner.AddExtension(appLayerProtocolNegotiationExtension);

            return owner;
        }

        private Tls13Result<Optional<CertificateChain>> createCertificateResponse(
            ServerNegotiatedParamsPseudoMessage message,
            List<HandshakeMessageKeyScheduleResultPair> toBeSendMessages, KeyScheduleResultBase handshakeSecrets,
            IHashService hashService)
        {
            // A resumed session is authenticated by the PSK, so no Certificate or
            // CertificateVerify is produced. Returning None also makes
            // storeManagedServerCertificate do nothing.
            if (message.UsingPskSessionTicket)
            {
                return Optional.None<CertificateChain>();
            }

            // The shared logic queues the server's certificate messages from the selected
            // certificates and the common signature algorithms. No certificate request is passed
            // because the server is the sender. The chain it sent, if any, is returned.
            var baseMessages = AuthMessagesCommonLogic.CreateCertificateResponse(Optional.None<CertificateRequestMessage>(),
                message.SelectedCertificates, handshakeSecrets, false,
                toBeSendMessages, _certificateService, hashService, this, message.CommonSignatureAlgorithms, message.CommonSignatureAlgorithmsCert, Log);

            return baseMessages;
        }

        private Tls13Result<KeyScheduleResultBase> generateEarlySecrets(ServerNegotiatedParamsPseudoMessage message,
            IHashService hashService)
        {
            // The PSK value of the selected ticket is used as keying material. With no ticket, a
            // placeholder the length of the suite's hash output is used instead, so the key
            // schedule still runs with the same shape.
            var inputKeyingMaterial = message.SelectedPskSessionTicket.Match<InputKeyingMaterial>(
                pskSessionData => new InputKeyingMaterial(pskSessionData.PskSessionTicket.Psk.PskValue),
                () => new InputKeyingMaterial(hashService.HashingAlgorithmId.GetHashSizePlaceholder()));

            var earlySecretResult = _keyScheduleService.GenerateClientEarlyTrafficSecret(
                EndPointRole,
                inputKeyingMaterial,
                hashService,
                message.StartPseudoMessage.HandshakeSettings.CreateRecordCounter());

            return earlySecretResult;
        }

        private Tls13Result<Unit> tryValidatePskBinder(ServerNegotiatedParamsPseudoMessage message,
            KeyScheduleResultBase earlySecrets)
        {
            // Binders exist only on PSK resumption, so a full handshake skips validation.
            if (!message.UsingPskSessionTicket)
            {
                return Unit.Default;
            }

            // The expected binder is computed from the binder secret over the transcript ending in
            // the truncated ClientHello, then compared with the value the client sent.
            var transcriptRawData = createTranscriptRawData(message);

            var pskBinderEntry = _binderEntryService.CreatePskBinderEntry(earlySecrets.Secrets.BinderSecret,
                transcriptRawData, message.CipherSuiteHashAlgorithmId);

            var receivedPskBinderEntry = message.SelectedPskSessionTicket.UnsafeGetValue().BinderValue;

            // Lengths are checked first because the constant-time compare reads the expected
            // length from both arrays. For example, a 32-byte local binder against a 48-byte
            // received one is rejected here without comparing any bytes.
            if (receivedPskBinderEntry.Value.Count != pskBinderEntry.Value.Count
                || !ByteArrayHelper.CompareConstantTime(pskBinderEntry.Value.AsArray(), 0,
                    receivedPskBinderEntry.Value.AsArray(), 0, pskBinderEntry.Value.Count))
            {
                return Tls13Error.CreateHandshakeFailureAlert(
                    "ServerNegotiatedState/checkSupportedVersionExtension - tryValidatePskBinder" + INVALID_PSK_BINDER_VALUE);
            }

            return Unit.Default;
        }

        /// <summary>
        /// Concatenates the raw data of the transcript messages in order. The last ClientHello
        /// contributes its truncated raw data instead of its full bytes, and the others contribute
        /// their TranscriptRawData.
        /// </summary>
        private ArrayView<byte> createTranscriptRawData(ServerNegotiatedParamsPseudoMessage message)
        {
            var lastClientHello = LastClientHelloMessage.UnsafeGetValue();

            var lastChTruncatedRawData = lastClientHello.TruncatedRawData;

            var transcriptRawData = GetHandshakeMessagesForTranscriptHash().Aggregate(ArrayView<byte>.Empty,
                (rawData, hm) =>
                {
                    // Both conditions are checked, so an earlier ClientHello in the transcript
                    // still contributes its full raw data.
                    if (hm.Header.MessageType == HandshakeMessageType.ClientHello
                        && hm.Equals(lastClientHello))
                    {
                        return rawData.Merge(lastChTruncatedRawData);
                    }

                    return rawData.Merge(hm.TranscriptRawData);
                });
            return transcriptRawData;
        }

        private Tls13Result<KeyScheduleResultBase> generateHandshakeSecrets(
            ServerNegotiatedParamsPseudoMessage message, KeyScheduleResultBase earlySecrets)
        {
            try
            {
                var useNamedGroup = message.SelectedNamedGroup;

                var optionalPrivatePublicKeyPair = Optional.None<PrivatePublicKeyPair>();

                // The key pair stored by createServerHello is combined with the client's key share
                // for the key exchange. When no pair was stored, as in a PSK ticket resumption
                // without a DHE key share, None is passed and the schedule runs without a shared
                // secret.
                if (message.HasKeyForNamedGroup(useNamedGroup))
                {
                    optionalPrivatePublicKeyPair = new PrivatePublicKeyPair(
                        useNamedGroup.ToAsymmetricKeyAlgorithmInfo().AsymmetricKeyAlgorithmId,
                        message.GetKeysForNamedGroup(useNamedGroup).PrivateKey,
                        message.ClientKeyShare.UnsafeGetValue().KeyExchange);
                }
                else
                {
                    _ = message.SelectedPskSessionTicket.UnsafeGetValue().PskKeyExchangeModes;
                }

                // HashService was set by createHashService earlier in the chain, so it holds a
                // value here.
                var handshakeSecrets = _keyScheduleService.GenerateFullHandshakeSecrets(
                    earlySecrets, HashService.UnsafeGetValue(), optionalPrivatePublicKeyPair, useNamedGroup,
                    message.SelectedCipherSuite);

                LastTlsSecrets = handshakeSecrets;

                return handshakeSecrets;
            }
            finally
            {
                // The early secrets are disposed in the finally block whether derivation succeeds
                // or throws. The binder check that needed them has already run.
                earlySecrets.EnableDispose().Dispose();
            }
        }

        private Tls13Result<List<HandshakeMessageKeyScheduleResultPair>> createServerHello(
            ServerNegotiatedParamsPseudoMessage message, List<HandshakeMessageKeyScheduleResultPair> toBeSendMessages)
        {
            // 32 fresh random bytes for the ServerHello random.
            var random = _randomBytesGenerator.GenerateRandomBytes(32);

            var ch = LastClientHelloMessage.UnsafeGetValue();

            // The supported_versions extension carries the real version, TLS 1.3.
            var svext = new SupportedVersionsExtension(ProtocolVersions.TLS_1_3,
                HandshakeMessageType.ServerHello);

            var extensionOwner = HandshakeExtensionsOwner.Create();
            extensionOwner.AddExtension(svext);

            // A key share is generated on every full handshake. On a resumed session it is
            // generated only if the ticket allows PSK with DHE and the client sent a key share.
            // The private half is stored on the message for generateHandshakeSecrets.
            if (!message.UsingPskSessionTicket ||
                (message.SelectedPskSessionTicket.UnsafeGetValue().PskKeyExchangeModes.IsPskDheKeAllowed() && message.ClientKeyShare.IsSome))
            {
                var privatePublicKeyPair = _privatePublicKeyPairGenerator.GeneratePair(message.SelectedNamedGroup);

                message.AddKeysForNamedGroup(privatePublicKeyPair);

                var keyShareExtension = new KeyShareServerHelloExtension(
                    new KeyShareEntry(privatePublicKeyPair.NamedGroup, privatePublicKeyPair.PublicKey),
                    HandshakeMessageType.ServerHello);

                extensionOwner.Add(keyShareExtension.ExtensionType, keyShareExtension);
            }

            if (message.UsingPskSessionTicket)
            {
                var selectedPskSessionTicketData = message.SelectedPskSessionTicket.UnsafeGetValue();
                // The extension echoes the index of the client's identity that was accepted. The
                // ticket is remembered on the state.
                var presharedKeyExtension = new PresharedKeyExtension((ushort) selectedPskSessionTicketData.ClientIdentityIndex, HandshakeMessageType.ServerHello);
                extensionOwner.Add(presharedKeyExtension.ExtensionType, presharedKeyExtension);

                SelectedPskTicket = selectedPskSessionTicketData.PskSessionTicket;
            }

            // The legacy version field says TLS 1.2. The client's legacy session id is echoed
            // back, and the legacy compression field is 0.
            var serverHello = new ServerHelloMessage(ProtocolVersions.TLS_1_2, random, ch.LegacySessionId,
                (ushort)message.SelectedCipherSuite, 0, extensionOwner);

            // Queued without a key schedule result, unlike the messages that follow, which carry
            // the handshake secrets.
            toBeSendMessages.Add(new HandshakeMessageKeyScheduleResultPair(serverHello));

            return SerializeMessage(serverHello).SelectMany(serializeShResult => StoreMessage(serverHello),
                (serializeShResult, storeShResult) => toBeSendMessages);
        }

        private Tls13Result<KeyScheduleResultBase> generateAppSecrets()
        {
            // Both LastTlsSecrets and HashService must hold values. If either is None, the result
            // is an internal error alert instead of application secrets.
            var appSecrets = LastTlsSecrets.SelectMany(_ => HashService, (lastSecrets, hashService) =>
                _keyScheduleService.GenerateApplicationSecrets(lastSecrets, hashService));

            return appSecrets.Match(keySchedule => keySchedule.ToTls13Result(), () =>
                (Tls13Result<KeyScheduleResultBase>)Tls13Error.CreateInternalServerErrorAlert(Optional.None<Exception>()));
        }

        /// <summary>
        /// Stores the hash service for the suite's hash algorithm on the state.
        /// generateHandshakeSecrets and generateAppSecrets read it from there instead of taking it
        /// as an argument.
        /// </summary>
        private Tls13Result<IHashService> createHashService(HashingAlgorithmId hashingAlgorithmId)
        {
            var hashService = _hashServiceProvider.CreateHashService(hashingAlgorithmId);
            HashService = Optional.Some(hashService);

            return hashService.ToTls13Result();
        }
    }
}
