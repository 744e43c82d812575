/*
 * Completes the client side of a TLS 1.3 handshake once the server's Finished message arrives.
 * DoHandleMessage chains private steps through SelectMany on Tls13Result, and each step reads or
 * replaces the secrets and certificates kept by the base state. It verifies the server Finished
 * and records its verify data. It may queue EndOfEarlyData, then moves from handshake to
 * application and resumption secrets and creates the client certificate response and Finished. It
 * ends by moving to ClientConnected with the queued outgoing messages.
 */
using System.Collections.Generic;
using System.Linq;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Net.Tls13.CryptoServices.MessageIntegrity;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.HandshakeProtocol.Processors;
using Rebex.Net.Tls13.PseudoRandomComputation;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Utils;
using Rebex.Utils.Functional;
using ExtensionType = global::ollck.ExtensionType;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Client
{
    /// <summary>
    /// Handles the server Finished message. Its steps consume the HandshakeLimited, EarlyData and
    /// Handshake secrets, so the state is meant to process one Finished message.
    /// </summary>
    internal class ClientWaitForFinishedState : HandshakeConnectionStateBase
    {
        private const string SERVER_FINISHED_VERIFY_ERROR = "Bad server FinishedMessage.VerifyData.";
        /// <summary>
        /// Injected services: verify-data computation, certificate handling, key derivation, and
        /// the connection info where Finished data and certificate pairs are published.
        /// </summary>
        private readonly IClientVerifyFinishedDataService _clientVerifyFinishedDataService;
        private readonly ICertificateService _certificateService;
        private readonly IKeyScheduleService _keyScheduleService;
        private readonly ITlsConnectionInfo _tlsConnectionInfo;

        public ClientWaitForFinishedState(IHandshakeConnectionStateFactory handshakeConnectionStateFactory, HandshakeConnectionStateBase previousState, IHandshakeMessageSerializer handshakeSerializer, IKeyScheduleService keyScheduleService, IClientVerifyFinishedDataService clientVerifyFinishedDataService, ICertificateService certificateService, ITlsConnectionInfo tlsConnectionInfo)
            : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, HandshakeState.ClientWaitForFinished)
        {
            // The three checked services are used without further null checks in the steps below.
            if (clientVerifyFinishedDataService == null)
                throw new System.ArgumentNullException("clientVerifyFinishedDataService");
            if (certificateService == null)
                throw new System.ArgumentNullException("certificateService");
            if (tlsConnectionInfo == null)
                throw new System.ArgumentNullException("tlsConnectionInfo");

            _keyScheduleService = keyScheduleService;
            _clientVerifyFinishedDataService = clientVerifyFinishedDataService;
            _certificateService = certificateService;
            _tlsConnectionInfo = tlsConnectionInfo;
        }

        /// <summary>
        /// Each step is a SelectMany or Select that wraps the previous anonymous object in a new
        /// one's field a, so older values are reached through chains of .a. For example, in the
        /// EndOfEarlyData step, a.a.a.messages goes through the early-data-extension step, then the
        /// StoreMessage step, and reaches the Select that created the list.
        /// </summary>
        protected override Tls13Result<HandshakeTransitionResult> DoHandleMessage(FinishedMessage message)
        {
            // Order matters. checkServerFinished must run before StoreMessage adds the Finished
            // message to the transcript hash. It must also run before upgradeHandshakeSecrets
            // removes the HandshakeLimited secrets it reads.
            var result = TryDisableStoreHandshakeMessages()
                // check server finished data
                .SelectMany(
                    earlyHandshakeReleaseEnabled => checkServerFinished(message),
                    (earlyHandshakeReleaseEnabled, checkServerFinishedResult) => 
                        new
                        {
                            earlyHandshakeReleaseEnabled = earlyHandshakeReleaseEnabled,
                            checkServerFinishedResult = checkServerFinishedResult,
                        })

                // store server finished data
                .SelectMany(
                    a => storeServerFinishedData(message),
                    (a, storeFinishedDataResult) => 
                        new
                        {
                            a = a,
                            storeFinishedDataResult = storeFinishedDataResult,
                        })

                // store Finished message
                .Select(
                    a => 
                        new
                        {
                            a = a,
                            messages = new List<HandshakeMessageKeyScheduleResultPair>(),
                        })
                .SelectMany(
                    a => StoreMessage(message),
                    (a, storeMessageResult) => new { 
                        a = a,
                        storeMessageResult = storeMessageResult,
                    })

                // get server early data indication extension
                .SelectMany(
                    a => getEarlyDataIndicationExtension(),
                    (a, serverEarlyDataExtension) =>
                        new
                        {
                            a = a,
                            serverEarlyDataExtension = serverEarlyDataExtension,
                        })

                // Create and send EndOfEarlyData
                .SelectMany(
                    a => createEarlyData(a.a.a.messages, a.serverEarlyDataExtension, a.a.a.a.a.earlyHandshakeReleaseEnabled),
                    (a, endOfEarlyDataResult) =>
                        new
                        {
                            a = a,
                            endOfEarlyDataResult = endOfEarlyDataResult,
                        })

                // upgrade handshake secrets
                .SelectMany(
                    a => upgradeHandshakeSecrets(),
                    (a, upgradeHandshakeSecretsResult) => 
                        new
                        {
                            a = a,
                            upgradeHandshakeSecretsResult = upgradeHandshakeSecretsResult,
                        })

                // get certificate request
                .Select(
                    a =>
                        new
                        {
                            a = a,
                            certificateRequest = GetHandshakeMessage<CertificateRequestMessage>(HandshakeMessageType.CertificateRequest),
                        })

                // Remove Handshake TlsSecrets
                .Select(
                    a => 
                        new
                        {
                            a = a,
                            handshakeSecrets = RemoveTlsSecrets(KeyScheduleType.Handshake).UnsafeGetValue(),
                        })

                // generate application keys
                .SelectMany(
                    a => generateApplicationKeys(),
                    (a, generateApplicationKeysResult) => 
                        new
                        {
                            a = a,
                            generateApplicationKeysResult = generateApplicationKeysResult,
                        })
                // get HashingService
                .Select(
                    a =>
                        new
                        {
                            a = a,
                            hashService = HashService.UnsafeGetValue(),
                        })

                // create client certificate
                .SelectMany(
                    a => AuthMessagesCommonLogic.CreateCertificateResponse(
                        a.a.a.a.certificateRequest,
                        ArrayView<CertificateChain>.Empty,
                        a.a.a.handshakeSecrets,
                        a.a.a.a.a.a.a.a.a.a.a.earlyHandshakeReleaseEnabled,
                        a.a.a.a.a.a.a.a.a.messages,
                        _certificateService,
                        a.hashService,
                        this,
                        CertificateService.Invalid_Schemes,
                        CertificateService.Invalid_Schemes,
                        Log),
                    (a, clientCertificate) => 
                        new
                        {
                            a = a,
                            clientCertificate = clientCertificate,
                        })

                // send Finished message
                .SelectMany(
                    a => AuthMessagesCommonLogic.CreateFinished(
                        a.a.a.a.a.a.a.a.a.a.messages, 
                        a.a.a.a.a.a.a.a.a.a.a.a.earlyHandshakeReleaseEnabled,
                        _clientVerifyFinishedDataService.CalculateClientVerifyData, 
                        a.a.a.a.handshakeSecrets, 
                        true, 
                        a.a.hashService, 
                        this),
                    (a, createFinishedResult) => 
                        new
                        {
                            a = a,
                            createFinishedResult = createFinishedResult,
                        })

                // Store managed client certificate - has to be done after AuthMessagesCommonLogic.CreateFinished 
                .SelectMany(
                    a => storeManagedClientCertificate(a.a.clientCertificate),
                    (a, storeCertificateResult) => 
                        new
                        {
                            a = a,
                            storeCertificateResult = storeCertificateResult,
                        })

                // generate app keys with resumption
                .SelectMany(
                    a => generateAppKeysWithResumptionSecret(),
                    (a, appAppKeysWithResumptionSecretResult) =>
                        new
                        {
                            a = a,
                            appAppKeysWithResumptionSecretResult=appAppKeysWithResumptionSecretResult,
                        })

                // try extract server certificate if using psk mode
                .SelectMany(
                    a => tryExtractServerCertificateIfPskMode(),
                    (a, serverCertificate) =>
                        new
                        {
                            a = a,
                            serverCertificate = serverCertificate,
                        })

                // release unused resources
                .SelectMany(
                    a => ReleaseHandshakeResources(),
                    (a, releaseUnusedHandshakeResources) =>
                        new
                        {
                            a = a,
                            releaseUnusedHandshakeResources = releaseUnusedHandshakeResources,
                        })

                // connected state
                .Select(a =>
                        new
                        {
                            a = a,
                            connectedState = HandshakeConnectionStateFactory.CreateState(this, HandshakeState.ClientConnected, ScopedServices),
                        })
                // Handshake message transition result data
                .Select(a =>
                        new HandshakeTransitionResult(a.connectedState, a.a.a.a.a.a.a.a.a.a.a.a.a.a.a.a.messages.ToArray()));

            // On success, holds the ClientConnected state plus the outgoing messages collected in
            // the shared list.
            return result;
        }

        /// <summary>
        /// Publishes the server's verify data on the connection info. It runs only after
        /// checkServerFinished has accepted it.
        /// </summary>
        private Tls13Result<Unit> storeServerFinishedData(FinishedMessage message)
        {
            _tlsConnectionInfo.ServerFinishedData = message.VerifyData.ToArray();
            return Unit.Default;
        }

        /// <summary>
        /// Does nothing when no client certificate was produced, so ClientCertificate and the
        /// connection's client entry keep their previous values.
        /// </summary>
        private Tls13Result<Unit> storeManagedClientCertificate(Optional<CertificateChain> clientCertificate)
        {
            if (clientCertificate.IsNone)
                return Unit.Default;

            var clientCertificateChain = clientCertificate.UnsafeGetValue();
            // GetManagedClone is called separately for the state's ClientCertificate and for the
            // connection info entry, so each gets its own clone result.
            ClientCertificate = clientCertificateChain.GetManagedClone();

            // Keeps the server certificate already in the pair; Join flattens the nested optional
            // so that a missing pair yields no server certificate.
            _tlsConnectionInfo.CertificatePair = new ClientServerCertificatePair(
                ClientCertificate.Select(chain => chain.GetManagedClone()),
                _tlsConnectionInfo.CertificatePair.Select(pair => pair.ServerCertificate).Join());

            return Unit.Default;
        }

        /// <summary>
        /// Replaces LastTlsSecrets with the resumption master secret derived from them. It runs
        /// after generateApplicationKeys, so its input is the application secrets.
        /// </summary>
        private Tls13Result<Unit> generateAppKeysWithResumptionSecret()
        {
            // If either LastTlsSecrets or HashService holds no value, the SelectMany produces no
            // secrets and nothing is derived.
            LastTlsSecrets = LastTlsSecrets.SelectMany(
                lastSecrets => HashService,
                (lastSecrets, hashService) => _keyScheduleService.GenerateResumptionMasterSecret(lastSecrets, hashService));

            return Unit.Default;
        }

        /// <summary>
        /// A full handshake has already set ServerCertificate from the server's Certificate
        /// message. Only when it is absent, as in PSK resumption, is the certificate taken from the
        /// selected ticket.
        /// </summary>
        private Tls13Result<Unit> tryExtractServerCertificateIfPskMode()
        {
            if (ServerCertificate.IsSome)
                return Unit.Default;

            // Yields a value only when a PSK ticket was selected and that ticket stored a server
            // certificate. Otherwise ServerCertificate ends up empty.
            var serverCertificateFromPsk = 
                SelectedPskTicket.SelectMany(
                    pskTicket => pskTicket.CertificatePair.ServerCertificate,
                    (pskTicket, serverCertificate) => serverCertificate);

            ServerCertificate = serverCertificateFromPsk.Select(chain => chain.GetManagedClone());

            // Rebuilds the pair, keeping the client side already stored by
            // storeManagedClientCertificate.
            _tlsConnectionInfo.CertificatePair = new ClientServerCertificatePair(
                _tlsConnectionInfo.CertificatePair.Select(pair => pair.ClientCertificate).Join(),
                ServerCertificate.Select(chain => chain.GetManagedClone()));

            return Unit.Default;
        }

        /// <summary>
        /// Takes the HandshakeLimited secrets out of the state and stores their full-handshake
        /// upgrade as LastTlsSecrets. UnsafeGetValue presumes they exist.
        /// </summary>
        private Tls13Result<Unit> upgradeHandshakeSecrets()
        {
            var secrets = RemoveTlsSecrets(KeyScheduleType.HandshakeLimited).UnsafeGetValue();
            var upgradedSecrets = _keyScheduleService.UpgradeToFullHandshakeSecrets(secrets);

            LastTlsSecrets = upgradedSecrets;

            return Unit.Default;
        }

        /// <summary>
        /// Recomputes the expected server verify data from the server handshake secret and the
        /// transcript hash. At this point the hash covers messages up to, but not including, this
        /// Finished message.
        /// </summary>
        private Tls13Result<Unit> checkServerFinished(FinishedMessage message)
        {
            var messageVerifyData = message.VerifyData;
            var hashService = HashService.UnsafeGetValue();
            var currentHash = hashService.CurrentHash;
            // TryGetTlsSecrets only reads here; upgradeHandshakeSecrets removes these secrets
            // later.
            var lastSecrets = TryGetTlsSecrets(KeyScheduleType.HandshakeLimited).UnsafeGetValue();

            // A mismatch becomes a decrypt_error alert result, which carries the error instead of
            // a value through the chain in DoHandleMessage.
            if (!_clientVerifyFinishedDataService.VerifyServerData(lastSecrets.Secrets.ServerSecret, currentHash, messageVerifyData, hashService.HashingAlgorithmId))
            {
                // server Finished message verification data are incorrect
                return Tls13Error.CreateDecryptErrorAlert("ClientWaitForFinishedState/checkServerFinished - " + SERVER_FINISHED_VERIFY_ERROR);
            }

            return Unit.Default;
        }

        /// <summary>
        /// Derives application traffic secrets from the current LastTlsSecrets and the negotiated
        /// hash, replacing them in place.
        /// </summary>
        private Tls13Result<Unit> generateApplicationKeys()
        {
            LastTlsSecrets = LastTlsSecrets.SelectMany(
                lastSecrets => HashService,
                (lastSecrets, hashService) => _keyScheduleService.GenerateApplicationSecrets(lastSecrets, hashService));

            return Unit.Default;
        }

        /// <summary>
        /// Adds to and returns the same list instance that DoHandleMessage later reads, so the
        /// EndOfEarlyData entry reaches the final transition result.
        /// </summary>
        private Tls13Result<List<HandshakeMessageKeyScheduleResultPair>> createEarlyData(List<HandshakeMessageKeyScheduleResultPair> messages, Optional<EarlyDataIndicationExtension> serverEarlyDataExtension, bool earlyHandshakeReleaseEnabled)
        {
            // The EarlyData secrets are removed in both branches: disposed when unused, or handed
            // to the EndOfEarlyData pair otherwise.
            var earlyDataSecrets = RemoveTlsSecrets(KeyScheduleType.EarlyData).UnsafeGetValue();

            if (serverEarlyDataExtension.IsNone)
            {
                // Client sends early data only if the server sends early_data extension in encrypted extensions
                earlyDataSecrets.EnableDispose().Dispose();
                // Nothing is added, so the list stays as created.
                return messages;
            }

            var endOfEarlyDataMessage = new EndOfEarlyDataMessage();

            // Pairs EndOfEarlyData with the early-data secrets and marks it hasToBeReleased, which
            // ties those secrets to the message.
            var endOfEarlyDataPair = new HandshakeMessageKeyScheduleResultPair(endOfEarlyDataMessage, earlyDataSecrets, hasToBeReleased: true, earlyHandshakeReleaseEnabled: earlyHandshakeReleaseEnabled);
            messages.Add(endOfEarlyDataPair);

            // The serialized EndOfEarlyData is stored so that it becomes part of the transcript
            // hash before the client Finished is created.
            return SerializeMessage(endOfEarlyDataMessage)
                .SelectMany(
                    serializedEoE => StoreMessage(serializedEoE),
                    (serializedEoE, storeEoE) => messages);
        }

        /// <summary>
        /// Looks for early_data in the stored EncryptedExtensions message and returns None when the
        /// server did not include it. That message must already have been stored, because
        /// UnsafeGetValue presumes it.
        /// </summary>
        private Tls13Result<Optional<EarlyDataIndicationExtension>> getEarlyDataIndicationExtension()
        {
            var maybeExtension = GetHandshakeMessage<EncryptedExtensionsMessage>(HandshakeMessageType.EncryptedExtensions).UnsafeGetValue()
                .GetExtension(ExtensionType.EarlyData);

            return maybeExtension.IsSome
                ? maybeExtension.UnsafeGetValue().AsTypedExtension<EarlyDataIndicationExtension>()
                : Optional.None<EarlyDataIndicationExtension>();
        }
    }
}
