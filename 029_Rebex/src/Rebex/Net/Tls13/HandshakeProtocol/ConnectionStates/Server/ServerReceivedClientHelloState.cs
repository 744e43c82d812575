/*
 * Validates a ClientHello received by a TLS 1.3 server and negotiates the handshake parameters
 * from it. It checks the legacy version, supported_versions, compression, SNI and ALPN. It then
 * selects, in order, the cipher suite, a PSK session ticket, a named group with the client key
 * share, and the signature algorithms. Every step returns a Tls13Result and the steps are chained
 * with SelectMany, so the first alert stops the chain. A successful run ends in one of two
 * transitions: a HelloRetryRequest that returns to the stored ServerStart state, or a move to the
 * ServerNegotiated state carrying a ServerNegotiatedParamsPseudoMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.CryptoServices.PresharedKey;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.HandshakeProtocol.Processors;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Cryptography;
using Rebex.Utils;
using Rebex.Utils.Functional;
using ExtensionType = global::ollck.ExtensionType;
using NamedGroup = global::xaaom.NamedGroup;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Server
{
    /// <summary>
    /// Handshake state entered after a ClientHello arrives; it holds no negotiation state of its
    /// own beyond the injected services, and reads earlier messages (HelloRetryRequest, start
    /// pseudo message) through the base class.
    /// </summary>
    internal class ServerReceivedClientHelloState : HandshakeConnectionStateBase
    {
        /// <summary>
        /// The private error texts below are prefixed with
        /// "ServerReceivedClientHelloState/&lt;method&gt; - " when wrapped in an alert, so the
        /// alert message names the check that failed.
        /// </summary>
        private const string SUPPORTED_VERSION_INVALID_INSTANCE_COUNT_ERROR =
            "SupportedVersions extension - invalid number of extensions (expected 1).";

        private const string SUPPORTED_VERSION_VERSIONS_UNDEFINED_ERROR =
            "SupportedVersions extension - SupportedVersions does not have valid Versions property.";

        private const string SUPPORTED_VERSION_TLS13_VERSION_ERROR =
            "SupportedVersions extension - expected Tls13 version.";

        /// <summary>
        /// These four texts are public, unlike the rest, so code outside this class can refer to
        /// them.
        /// </summary>
        public const string NO_COMMON_CIPHER_SUITE_ERROR = "No common cipher suite found.";

        public const string HRR_CH_CIPHER_SUITE_MISMATCH_ERROR =
            "(Updated second) ClientHello does not contain cipher suite selected by the HelloRetryRequest message.";

        public const string NO_COMMON_NAMED_GROUP_ERROR = "No common named group found.";
        public const string NO_COMMON_SIGNATURE_ALGORITHM_ERROR = "No common signature algorithms.";

        private const string KEY_SHARE_INSTANCE_COUNT_ERROR =
            "KeyShare extension - invalid number of extensions (expected 1).";

        private const string SUPPORTED_GROUPS_INSTANCE_COUNT_ERROR =
            "SupportedGroups (named group) extension - invalid number of extensions (expected 1).";

        private const string SUPPORTED_GROUPS_KEY_SHARE_COMBINATION_COUNT_ERROR =
            "SupportedGroups (named group) extension - " +
            "invalid number of extensions (expected 1 because Key Share Extension is not empty).";

        private const string SIGNATURE_ALGORITHMS_INSTANCE_COUNT_ERROR =
            "Signature algorithms extension - invalid number of extensions (expected 1).";

        private const string LEGACY_COMPRESSION_METHOD_ERROR =
            "ClientHello.LegacyCompressionMethods must contain exactly one byte, set to zero.";

        private const string PRESHARED_KEY_MUST_BE_LAST_EXTENSION_ERROR =
            "PresharedKey must be the last extension in the ClientHello.";

        private const string PRESHARED_KEY_EXCHANGE_MODES_INSTANCE_COUNT_ERROR =
            "PresharedKey exchange modes extension  - invalid number of extensions " +
            "(expected 1 beacuse PresharedKeyExtension is present).";

        private const string UNEXPECTED_LEGACY_VERSION_FIELD_ERROR =
            "The ClientHello legacy_version field must be set to 0x0303 (TLS 1.2).";

        private const string ALPN_EMPTY_EXTENSION_DATA_ERROR =
            "Application-Layer Protocol Negotiation extension (ALPN) - empty extension data is not allowed.";

        private const string SNI_EMPTY_EXTENSION_DATA_ERROR =
            "Server Name Indication extension (SNI) - empty extension data is not allowed.";

        private const string SNI_EXTENSION_UNIQUE_TYPES_ERROR =
            "Server Name Indication extension - server name types shall be unique.";

        private const string INVALID_CLIENT_KEY_SHARE_ERROR =
            "KeyShare extension - invalid client key share (public key).";

        /// <summary>
        /// Maps the selected cipher suite to its hashing algorithm id; used for PSK ticket
        /// matching, the negotiated message and the synthetic transcript hash.
        /// </summary>
        private readonly IHashServiceProvider _hashServiceProvider;
        /// <summary>
        /// Looks up, consumes and removes resumption tickets by PSK identity.
        /// </summary>
        private readonly IServerPskSessionTicketService _serverPskSessionTicketService;
        /// <summary>
        /// Receives the parsed SNI/ALPN/PSK information before ServerNegotiated is built, and
        /// supplies the certificates and application protocol placed in that message.
        /// </summary>
        private readonly IClientHelloReceiver _clientHelloNotifyService;
        /// <summary>
        /// Used only to validate the public key in the client key share chosen by selectNamedGroup.
        /// </summary>
        private readonly IPrivatePublicKeyPairGenerator _keyPairGenerator;

        /// <summary>
        /// Registers this state as HandshakeState.ServerReceivedClientHello; the three null checks
        /// throw ArgumentNullException with the parameter name.
        /// </summary>
        public ServerReceivedClientHelloState(IHandshakeConnectionStateFactory handshakeConnectionStateFactory,
            IHandshakeMessageSerializer messageSerializer, HandshakeConnectionStateBase previousState,
            IHashServiceProvider hashServiceProvider,
            IServerPskSessionTicketService serverPskSessionTicketService, IClientHelloReceiver clientHelloNotifyService,
            IPrivatePublicKeyPairGenerator keyPairGenerator
        )
            : base(handshakeConnectionStateFactory, messageSerializer, previousState, HandshakeState.ServerReceivedClientHello)
        {
            if (hashServiceProvider == null)
            {
                throw new ArgumentNullException("hashServiceProvider");
            }

            if (serverPskSessionTicketService == null)
            {
                throw new ArgumentNullException("serverPskSessionTicketService");
            }

            if (clientHelloNotifyService == null)
            {
                throw new ArgumentNullException("clientHelloNotifyService");
            }

            _hashServiceProvider = hashServiceProvider;
            _serverPskSessionTicketService = serverPskSessionTicketService;
            _clientHelloNotifyService = clientHelloNotifyService;
            _keyPairGenerator = keyPairGenerator;
        }

        /// <summary>
        /// Runs when the state is entered: the base handling runs first and can fail the chain,
        /// then the last stored ClientHello is re-dispatched through HandleMessage. UnsafeGetValue
        /// requires that a ClientHello was stored before this state is entered.
        /// </summary>
        protected override Tls13Result<HandshakeTransitionResult> DoHandleMessage(EntryNewStatePseudoMessage message)
        {
            return base.DoHandleMessage(message).Select(
                baseResult => new {baseResult, clientHello = LastClientHelloMessage.UnsafeGetValue()}).SelectMany(
                    a => HandleMessage(a.clientHello), (a, handleCh) => handleCh);
        }

        /// <summary>
        /// Each step wraps the previous anonymous object in _1, so the depth of a._1._1... counts
        /// back to the step that produced a value. Inserting or removing a step shifts every later
        /// path, and the nested paths in the last three steps must be recounted. The order also
        /// matters: the PSK ticket needs the cipher suite (hash match), and the named group needs
        /// the ticket (psk_ke exemption).
        /// </summary>
        protected override Tls13Result<HandshakeTransitionResult> DoHandleMessage(
            ClientHelloMessage message)
        {
            return
                checkLegacyVersion(message).SelectMany(legacyVersion => checkSupportedVersionExtension(message),
                        (legacyVersion, selectedVersion) => new {legacyVersion, selectedVersion})
                    .SelectMany(a => checkLegacyCompression(message),
                        (a, legacyCompression) => new {_1 = a, legacyCompression})
                    .SelectMany(a => parseSniExtension(message), (a, sniExtension) => new {_1 = a, sniExtension})
                    .SelectMany(a => parseAlpnExtension(message), (a, alpnExtension) => new {_1 = a, alpnExtension})
                    .Select(
                    a =>
                        new
                        {
                            _1 = a,
                            startPseudoMessage =
                                this.GetHandshakeMessage<ServerHandshakeStartPseudoMessage>(HandshakeMessageType.ServerHandshakeStartPseudoMessage).
                                UnsafeGetValue()
                        })
                    .Select(
                        a =>
                            new {_1 = a, handshakeSettings = a.startPseudoMessage.HandshakeSettings})
                    .SelectMany(a => selectCipherSuite(message, a.handshakeSettings),
                        (a, selectedCipherSuite) => new {_1 = a, selectedCipherSuite})
                    .SelectMany(
                        a =>
                            trySelectPskSessionTicket(message, a.selectedCipherSuite, a._1._1._1._1.sniExtension),
                        (a, selectedPskSessionTicket) => new {_1 = a, selectedPskSessionTicket})
                    .SelectMany(a => selectNamedGroup(message, a._1._1.handshakeSettings, a.selectedPskSessionTicket, _keyPairGenerator),
                        (a, selectedNamedGroup) => new {_1 = a, selectedNamedGroup})
                    .SelectMany(a => selectSignatureAlgorithms(message, a._1._1._1.handshakeSettings),
                        (a, selectedSignatureAlgorithmsPair) => new {_1 = a, selectedSignatureAlgorithmsPair})
                    .SelectMany(a => selectCertSignatureAlgorithms(message, a.selectedSignatureAlgorithmsPair.AllClientSignatures),
                        (a, selectedSignatureAlgorithmsCert) => new {_1 = a, selectedSignatureAlgorithmsCert})
                    .Select(a => new {_1 = a, isHelloRetryRequestRequired = helloRetryRequestRequired(a._1._1.selectedNamedGroup, a._1._1._1.selectedPskSessionTicket)})
                    .Select(a => new {_1 = a, logResult = logNegotiatingMessage(a.isHelloRetryRequestRequired, a._1._1._1._1._1._1._1._1._1._1._1.selectedVersion, a._1._1._1.selectedNamedGroup, a._1._1._1._1._1.selectedCipherSuite, a._1._1._1._1.selectedPskSessionTicket)})
                    .SelectMany(
                        a =>
                            createTransitionResult(message,
                                a._1._1._1._1._1._1._1._1._1._1._1._1.selectedVersion, a._1._1._1._1._1._1.selectedCipherSuite,
                                a._1._1._1._1.selectedNamedGroup, a._1._1._1._1._1.selectedPskSessionTicket, a._1._1._1.selectedSignatureAlgorithmsPair.ClientServerCommonSignatures,
                                a._1._1.selectedSignatureAlgorithmsCert, a._1._1._1._1._1._1._1._1.startPseudoMessage, a._1._1._1._1._1._1._1._1._1._1.sniExtension, a._1._1._1._1._1._1._1._1._1.alpnExtension, a._1.isHelloRetryRequestRequired),
                        (a, selectNegotiateResult) => selectNegotiateResult);
        }

        /// <summary>
        /// SNI is optional: absence succeeds with None, while a present but empty extension or
        /// repeated server name types yield illegal_parameter.
        /// </summary>
        private static Tls13Result<Optional<SniExtension>> parseSniExtension(ClientHelloMessage message)
        {
            var sniExtension = message.GetExtension(ExtensionType.ServerName);
            if (sniExtension.IsNone)
            {
                return Optional<SniExtension>.None;
            }

            var unwrapped = sniExtension.UnsafeGetValue().AsTypedExtension<SniExtension>();


            if (unwrapped.IsEmptyExtension())
            {
                return
                    Tls13Error.CreateIllegalParameterAlert("ServerReceivedClientHelloState/parseSniExtension - " +
                                                           SNI_EMPTY_EXTENSION_DATA_ERROR);
            }


            if (!unwrapped.ServerNamesHaveUniqueType)
            {
                return
                    Tls13Error.CreateIllegalParameterAlert("ServerReceivedClientHelloState/parseSniExtension - " +
                                                           SNI_EXTENSION_UNIQUE_TYPES_ERROR);
            }

            return Optional.Some(unwrapped);
        }


        /// <summary>
        /// ALPN is optional, but when present it must carry a non-empty protocol name list,
        /// otherwise illegal_parameter is returned.
        /// </summary>
        private static Tls13Result<Optional<AppLayerProtocolNegotiationExtension>> parseAlpnExtension(
            ClientHelloMessage message)
        {
            var alpnExtension = message.GetExtension(ExtensionType.ApplicationLayerProtocolNegotiation);
            if (alpnExtension.IsNone)
            {
                return Optional<AppLayerProtocolNegotiationExtension>.None;
            }

            var unwrapped = alpnExtension.UnsafeGetValue().AsTypedExtension<AppLayerProtocolNegotiationExtension>();

            if (!unwrapped.HasProtocolNames || unwrapped.ProtocolNameList.IsEmpty)
            {
                return
                    Tls13Error.CreateIllegalParameterAlert("ServerReceivedClientHelloState/parseAlpnExtension - " +
                                                           ALPN_EMPTY_EXTENSION_DATA_ERROR);
            }

            return Optional.Some(unwrapped);
        }

        /// <summary>
        /// Returns Unit so logging can sit as a Select step inside the negotiation chain. For a
        /// HelloRetryRequest only that fact is logged, because no final parameters exist yet.
        /// </summary>
        private Unit logNegotiatingMessage(bool isHelloRetryRequestRequired, ProtocolVersion version,
            SelectedNamedGroupWithPresharedKey namedGroup, StandardCipherSuite cipherSuite, Optional<PskSessionTicketClientBinderData> pskSessionTicket)
        {
            if (isHelloRetryRequestRequired)
            {
                Log.Write(LogLevel.Info, "TLS", "Sending Hello Retry Request.");
                return Unit.Default;
            }

            Log.WriteFormat(LogLevel.Info, "TLS", "Negotiating {0}, {1}, {2}.", version.ToLongString(), namedGroup.NamedGroup.ToLongString(),
                cipherSuite.ToLongString());

            // With a resumed ticket the mode is psk_dhe_ke when a client key share was also
            // selected, and psk_ke when resumption runs without any key share.
            if (pskSessionTicket.IsSome)
            {
                var ticketMode = namedGroup.PresharedKey.IsSome
                    ? PskKeyExchangeMode.psk_dhe_ke
                    : PskKeyExchangeMode.psk_ke
                    ;

                Log.WriteFormat(LogLevel.Info, "TLS", "Resuming session using PSK ticket in {0} mode.", ticketMode.ToLongString());

                // The ticket dates are formatted only when Debug logging is enabled, which avoids
                // the formatting cost otherwise.
                if (Log.IsLogEnabled(LogLevel.Debug))
                {
                    var pskTicketData = pskSessionTicket.UnsafeGetValue().PskSessionTicket;
                    Log.Write(LogLevel.Debug, "TLS", StringUtil.Format("PSK session ticket (created: {0:yyyy-MM-dd HH:mm:ss}, valid to: {1:yyyy-MM-dd HH:mm:ss}).", pskTicketData.CreationDate, pskTicketData.ValidTo));
                }
            }

            return Unit.Default;
        }

        /// <summary>
        /// Returns None (a full handshake, not an error) when resumption cannot be used, and an
        /// alert only when the PSK extensions themselves are malformed.
        /// </summary>
        private Tls13Result<Optional<PskSessionTicketClientBinderData>> trySelectPskSessionTicket(
            ClientHelloMessage message, StandardCipherSuite selectedCipherSuite,
            Optional<SniExtension> sniExtension)
        {
            // SNI is required for resumption by default; only LegacyTlsParameters with
            // IsSniExtensionRequiredForSessionResumption set to false lifts that requirement.
            var sniExtensionRequired = this.HandshakeSettings.LegacyTlsParameters.IsNone ||
                                       this.HandshakeSettings.LegacyTlsParameters.UnsafeGetValue()
                                           .IsSniExtensionRequiredForSessionResumption;

            // A required but missing SNI skips resumption before the PSK extension is even read.
            if (sniExtension.IsNone & sniExtensionRequired)
            {
                return Optional<PskSessionTicketClientBinderData>.None;
            }

            var psk = message.GetExtension(ExtensionType.PreSharedKey);
            if (psk.IsNone)
            {
                return Optional<PskSessionTicketClientBinderData>.None;
            }

            // pre_shared_key must be the final extension of the ClientHello, so any other last
            // extension yields illegal_parameter.
            var lastExtension = message.LastExtension;
            if (lastExtension.IsNone ||
                lastExtension.UnsafeGetValue().ExtensionType != ExtensionType.PreSharedKey)
            {
                return
                    Tls13Error.CreateIllegalParameterAlert("ServerReceivedClientHelloState/trySelectPskSessionTicket - " +
                                                           PRESHARED_KEY_MUST_BE_LAST_EXTENSION_ERROR);
            }

            // A PSK offer without psk_key_exchange_modes is rejected with handshake_failure.
            var pskExchangeMode = message.GetExtension(ExtensionType.PskKeyExchangeModes);
            if (pskExchangeMode.IsNone)
            {
                return
                    Tls13Error.CreateHandshakeFailureAlert(
                        "ServerReceivedClientHelloState/trySelectPskSessionTicket - " +
                        PRESHARED_KEY_EXCHANGE_MODES_INSTANCE_COUNT_ERROR);
            }

            var unwrappedPskExchangeModeExtension =
                pskExchangeMode.UnsafeGetValue().AsTypedExtension<PskKeyExchangeModesExtension>();

            var unwrappedPresharedKeyExtension =
                psk.UnsafeGetValue().AsTypedExtension<PresharedKeyExtension>();

            var hashAlgForSelectedCipherSuite = _hashServiceProvider.GetHashAlgorithmIdForCipherSuite(selectedCipherSuite);

            // Identities are tried in client order and the binder at the same index is paired with
            // each one. A ticket qualifies only if its hash matches the suite's hash, it is valid,
            // and MarkTicketAsUsed succeeds; && evaluates MarkTicketAsUsed last. Because
            // FirstOrDefault stops at the first Some, later identities are never looked up or
            // marked.
            return unwrappedPresharedKeyExtension.OfferedPsks.Identities.Select(
                    (identity, index) => _serverPskSessionTicketService.TryGetSessionTicket(identity.Identity)
                        .Where(
                            ticket =>
                                ticket.TlsOriginalSessionData.HashingAlgorithmId == hashAlgForSelectedCipherSuite &&
                                ticket.IsValid && ticket.MarkTicketAsUsed()).Select(
                            ticket =>
                                new PskSessionTicketClientBinderData(ticket, unwrappedPresharedKeyExtension.OfferedPsks.Binders[index], index,
                                    unwrappedPskExchangeModeExtension))).FirstOrDefault(ticketBinder => ticketBinder.IsSome).Select(data =>
                    {
                        // The chosen ticket is removed from the service before the SNI comparison
                        // below, so a ticket later rejected for a name mismatch is consumed as
                        // well.
                        _serverPskSessionTicketService.TryRemoveSessionTicket(data.PskSessionTicket.NewSessionTicket
                            .Ticket);

                        if (!sniExtensionRequired && sniExtension.IsNone)
                        {
                            return data;
                        }

                        // This line is reached only when SNI is present: a required but missing
                        // SNI already returned at the first check, and an optional missing SNI
                        // returned just above.
                        var unwrapped = sniExtension.UnsafeGetValue();
                        // The ticket's original server names must share at least one name with the
                        // current SNI host names; for example, a ticket issued under "a.example"
                        // does not match an SNI of "b.example".
                        if (!data.PskSessionTicket.TlsOriginalSessionData.ServerNames.Intersect(unwrapped.HostNames)
                            .Any())
                        {
                            return null;
                        }

                        return data;
                    });
        }

        /// <summary>
        /// Only TLS 1.3 is negotiated. A missing extension yields missing_extension, an extension
        /// without a version list yields illegal_parameter, and a list lacking TLS 1.3 yields
        /// handshake_failure. On success the result is always Tls13.
        /// </summary>
        private static Tls13Result<ProtocolVersion> checkSupportedVersionExtension(ClientHelloMessage message)
        {
            Optional<Extension> extension = message.GetExtension(ExtensionType.SupportedVersions);

            if (extension.IsNone)
            {
                return
                    Tls13Error.CreateMissingExtensionAlert(
                        "ServerReceivedClientHelloState/checkSupportedVersionExtension - " +
                        SUPPORTED_VERSION_INVALID_INSTANCE_COUNT_ERROR);
            }

            var supportedVersionsExtension = extension.UnsafeGetValue().AsTypedExtension<SupportedVersionsExtension>();

            if (!supportedVersionsExtension.HasVersions)
            {
                return
                    Tls13Error.CreateIllegalParameterAlert(
                        "ServerReceivedClientHelloState/checkSupportedVersionExtension - " +
                        SUPPORTED_VERSION_VERSIONS_UNDEFINED_ERROR);
            }

            if (supportedVersionsExtension.HasTls13Version())
            {
                return ProtocolVersion.Tls13;
            }

            return
                Tls13Error.CreateHandshakeFailureAlert(
                    "ServerReceivedClientHelloState/checkSupportedVersionExtension - " +
                    SUPPORTED_VERSION_TLS13_VERSION_ERROR);
        }

        /// <summary>
        /// The compression list must be exactly one zero byte: [0x00] passes, while [] or [0x01,
        /// 0x00] yields illegal_parameter. The list is returned only to fit the Tls13Result chain.
        /// </summary>
        private static Tls13Result<ArrayView<byte>> checkLegacyCompression(ClientHelloMessage message)
        {
            if (message.LegacyCompressionMethods.Count != 1 ||
                message.LegacyCompressionMethods[0] != 0)
            {
                return Tls13Error.CreateIllegalParameterAlert(
                    "ServerReceivedClientHelloState/checkLegacyCompression - " +
                    LEGACY_COMPRESSION_METHOD_ERROR);
            }

            return message.LegacyCompressionMethods;
        }

        /// <summary>
        /// The legacy_version field must equal Tls12; the real version comes from
        /// supported_versions.
        /// </summary>
        private static Tls13Result<ProtocolVersion> checkLegacyVersion(ClientHelloMessage message)
        {
            if (message.LegacyVersion != ProtocolVersion.Tls12)
            {
                return Tls13Error.CreateIllegalParameterAlert(
                    "ServerReceivedClientHelloState/checkLegacyVersion - " +
                    UNEXPECTED_LEGACY_VERSION_FIELD_ERROR);
            }

            return message.LegacyVersion;
        }

        /// <summary>
        /// Builds the transition out of this state: a HelloRetryRequest back to ServerStart when no
        /// usable key share exists, otherwise ServerNegotiated with all selections.
        /// </summary>
        private Tls13Result<HandshakeTransitionResult> createTransitionResult(ClientHelloMessage clientHelloMessage,
            ProtocolVersion selectedVersion, StandardCipherSuite selectedCipherSuite,
            SelectedNamedGroupWithPresharedKey selectedNamedGroup,
            Optional<PskSessionTicketClientBinderData> selectedPskSessionTicket,
            ArrayView<SignatureScheme> commonSignatureAlgorithms, ArrayView<SignatureScheme> commonSignatureAlgorithmsCert, ServerHandshakeStartPseudoMessage startPseudoMessage,
            Optional<SniExtension> sniExtension, Optional<AppLayerProtocolNegotiationExtension> alpnExtension, bool isHelloRetryRequestRequired
        )
        {
            if (isHelloRetryRequestRequired)
            {
                // NamedGroup.Value is non-null here: a null group arises only when
                // supported_groups is absent and a ticket allows psk_ke, and in that case
                // helloRetryRequestRequired returns false.
                return createHelloRetryRequest(clientHelloMessage, selectedCipherSuite, selectedNamedGroup.NamedGroup.Value)
                    .SelectMany(
                        helloRetryRequestMessage =>
                            clientHelloUseTranscriptHash(clientHelloMessage, selectedCipherSuite),
                        (helloRetryRequestMessage, chWithTranscriptHash) => new
                        {
                            helloRetryRequestMessage,
                            chWithTranscriptHash
                        })
                    .SelectMany(a => SerializeMessage(a.helloRetryRequestMessage), (a, serializeHrr) => new
                    {
                        _1 = a,
                        serializeHrr
                    })
                    .SelectMany(a => StoreMessage(a._1.helloRetryRequestMessage),
                        (a, storeHrr) => new
                        {
                            _1 = a,
                            storeHrr
                        })
                    .Select(a => new
                    {
                        _1 = a,
                        startState = History.Single(state => state.StateId == HandshakeState.ServerStart)
                    })
                    .Select(a => new HandshakeTransitionResult(a.startState,
                        a._1._1._1.helloRetryRequestMessage));
            }

            // The receiver is notified before the negotiated message is built, because
            // SelectedCertificates and SelectedApplicationProtocol are read from the info object
            // after the callback.
            var info = getClientHelloInfo(sniExtension, alpnExtension, selectedPskSessionTicket);
            this._clientHelloNotifyService.OnClientHelloReceived(info);

            var serverNegotiatedMessage =
                new ServerNegotiatedParamsPseudoMessage(
                    selectedVersion, selectedCipherSuite, _hashServiceProvider.GetHashAlgorithmIdForCipherSuite(selectedCipherSuite), selectedNamedGroup.PresharedKey,
                    selectedPskSessionTicket, commonSignatureAlgorithms, commonSignatureAlgorithmsCert, startPseudoMessage,
                    sniExtension, info.SelectedCertificates, info.SelectedApplicationProtocol);

            return new HandshakeTransitionResult(
                HandshakeConnectionStateFactory.CreateState(this, HandshakeState.ServerNegotiated, ScopedServices),
                serverNegotiatedMessage);
        }

        /// <summary>
        /// Collects the first SNI host name, the ALPN protocols and a flag for the receiver; the
        /// flag is true when no PSK ticket was selected.
        /// </summary>
        private static ClientHelloInfo getClientHelloInfo(Optional<SniExtension> sniExtension,
            Optional<AppLayerProtocolNegotiationExtension> alpnExtension,
            Optional<PskSessionTicketClientBinderData> selectedPskSessionTicket)
        {
            var serverName = getServerNameFromSni(sniExtension);
            var appProtocols = getApplicationLayerProtocolsFromAlpn(alpnExtension);
            var pskOffered = selectedPskSessionTicket.IsNone;

            return new ClientHelloInfo(serverName, appProtocols, pskOffered);
        }

        /// <summary>
        /// Returns null without SNI; otherwise only the first host name is passed on.
        /// </summary>
        private static string getServerNameFromSni(Optional<SniExtension> sniExtension)
        {
            if (!sniExtension.IsSome)
            {
                return null;
            }

            return sniExtension.UnsafeGetValue().HostNames[0].Name;
        }

        /// <summary>
        /// Yields an empty collection when ALPN is absent or has no protocol names.
        /// </summary>
        private static OneItemOrArray<string> getApplicationLayerProtocolsFromAlpn(
            Optional<AppLayerProtocolNegotiationExtension> alpnExtension)
        {
            if (!alpnExtension.IsSome || !alpnExtension.UnsafeGetValue().HasProtocolNames)
            {
                return OneItemOrArray.Empty<string>();
            }

            return alpnExtension.UnsafeGetValue().ProtocolNameList;
        }

        /// <summary>
        /// A retry is needed only when no key share was selected and the handshake is not a psk_ke
        /// resumption. For example: a key share present gives false; no key share with a
        /// psk_ke-allowed ticket gives false; no key share and no ticket gives true.
        /// </summary>
        private static bool helloRetryRequestRequired(SelectedNamedGroupWithPresharedKey selectedNamedGroup,
            Optional<PskSessionTicketClientBinderData> selectedPskSessionTicket)
        {
            return selectedNamedGroup.PresharedKey.IsNone && (selectedPskSessionTicket.IsNone ||
                                                              !selectedPskSessionTicket.UnsafeGetValue()
                                                                  .PskKeyExchangeModes
                                                                  .IsPskOnlyKeAllowed());
        }

        /// <summary>
        /// Only one HelloRetryRequest per handshake is allowed; a second attempt yields
        /// unexpected_message. The retry is encoded as a ServerHello with the fixed retry random,
        /// the echoed session id, the selected suite and null compression.
        /// </summary>
        private Tls13Result<ServerHelloMessage> createHelloRetryRequest(ClientHelloMessage clientHelloMessage,
            StandardCipherSuite selectedCipherSuite, NamedGroup selectedNamedGroup)
        {
            if (HelloRetryRequestMessage.IsSome)
            {
                return Tls13Error.CreateUnexpectedMessageAlert();
            }

            return new ServerHelloMessage(ProtocolVersion.Tls12,
                HandshakeConstants.HELLO_RETRY_REQUEST_RANDOM_HASH,
                clientHelloMessage.LegacySessionId, (ushort) selectedCipherSuite,
                (byte) LegacyCompressionMethod.Null, createHelloRetryRequestExtensions(selectedNamedGroup));
        }

        /// <summary>
        /// The retry carries supported_versions set to TLS 1.3 and a key_share naming only the
        /// group the client must send a share for.
        /// </summary>
        private static HandshakeExtensionsOwner createHelloRetryRequestExtensions(NamedGroup selectedNamedGroup)
        {
            HandshakeExtensionsOwner extensions = HandshakeExtensionsOwner.Create();
            extensions.AddExtension(new SupportedVersionsExtension(ProtocolVersion.Tls13, HandshakeMessageType.ServerHello));
            extensions.AddExtension(new KeyShareHelloRetryRequestExtension(selectedNamedGroup, HandshakeMessageType.ServerHello));
            return extensions;
        }

        /// <summary>
        /// Replaces the first ClientHello with its synthetic transcript form, using the hash
        /// algorithm of the selected suite. The hashing object is disposed when the using block
        /// ends.
        /// </summary>
        private Tls13Result<ClientHelloMessage> clientHelloUseTranscriptHash(ClientHelloMessage clientHelloMessage,
            StandardCipherSuite selectedCipherSuite)
        {
            HashingAlgorithmId hashingAlgorithmId =
                _hashServiceProvider.GetHashAlgorithmIdForCipherSuite(selectedCipherSuite);

            using (HashingAlgorithm hashingAlgorithm =
                         _hashServiceProvider.CreateHashingAlgorithm(hashingAlgorithmId))
            {
                return clientHelloMessage.WithSynteticTranscriptHash(hashingAlgorithm);
            }
        }

        /// <summary>
        /// Intersect keeps the client's order, so the common list follows the client's preference.
        /// A missing extension yields missing_extension and an empty intersection yields
        /// handshake_failure. The full client list is kept as well, for the certificate fallback.
        /// </summary>
        private static Tls13Result<SignatureAlgorithmsPair> selectSignatureAlgorithms(
            ClientHelloMessage message, HandshakeSettings handshakeSettings)
        {
            Optional<Extension> extension = message.GetExtension(ExtensionType.SignatureAlgorithms);
            if (extension.IsNone)
            {
                return
                    Tls13Error.CreateMissingExtensionAlert(
                        "ServerReceivedClientHelloState/selectSignatureAlgorithms - " +
                        SIGNATURE_ALGORITHMS_INSTANCE_COUNT_ERROR);
            }

            var clientSignatures = extension.UnsafeGetValue().AsTypedExtension<SignatureSchemeListExtension>()
                .SupportedSignatureAlgorithms;
            ArrayView<SignatureScheme> serverSignatures = handshakeSettings.SignatureAlgorithms;
            var common = clientSignatures.Intersect(serverSignatures).ToArray().Slice();

            if (common.IsEmpty)
            {
                return
                    Tls13Error.CreateHandshakeFailureAlert(
                        "ServerReceivedClientHelloState/selectSignatureAlgorithms - " +
                        NO_COMMON_SIGNATURE_ALGORITHM_ERROR);
            }

            return new SignatureAlgorithmsPair(clientSignatures, common);
        }

        /// <summary>
        /// When signature_algorithms_cert is absent, the full client signature_algorithms list is
        /// used, not the list filtered by the server settings.
        /// </summary>
        private static Tls13Result<ArrayView<SignatureScheme>> selectCertSignatureAlgorithms(
            ClientHelloMessage message, ArrayView<SignatureScheme> signatureAlgorithms)
        {
            Optional<Extension> extension = message.GetExtension(ExtensionType.SignatureAlgorithmsCert);
            if (extension.IsNone)
            {
                return signatureAlgorithms;
            }

            return extension.UnsafeGetValue().AsTypedExtension<SignatureSchemeListExtension>()
                .SupportedSignatureAlgorithms;
        }

        /// <summary>
        /// Zero marks "no HelloRetryRequest yet". After a retry, the second ClientHello must still
        /// offer the suite the retry named. Otherwise the first client suite the server also allows
        /// wins: a client offering [0x1302, 0x1301] to a server allowing [0x1301, 0x1302] gets
        /// 0x1302.
        /// </summary>
        private Tls13Result<StandardCipherSuite> selectCipherSuite(
            ClientHelloMessage message, HandshakeSettings handshakeSettings)
        {
            ushort updatedCipherSuite = 0;
            if (HelloRetryRequestMessage.IsSome)
            {
                //keep the cipher suite selected by the HelloRetryRequest
                updatedCipherSuite = HelloRetryRequestMessage.UnsafeGetValue().CipherSuite;
            }


            if (updatedCipherSuite != 0)
            {
                if (!message.CipherSuite.Contains(updatedCipherSuite))
                {
                    return Tls13Error.CreateHandshakeFailureAlert(
                        "ServerReceivedClientHelloState/selectCipherSuite - " +
                        HRR_CH_CIPHER_SUITE_MISMATCH_ERROR);
                }

                return (StandardCipherSuite) updatedCipherSuite;
            }


            ArrayView<ushort> serverCipherSuites = handshakeSettings.RawCipherSuites;
            foreach (var commonSuite in message.CipherSuite)
            {
                if (serverCipherSuites.Contains(commonSuite))
                {
                    return (StandardCipherSuite) commonSuite;
                }
            }

            return Tls13Error.CreateHandshakeFailureAlert(
                "ServerReceivedClientHelloState/selectCipherSuite - " + NO_COMMON_CIPHER_SUITE_ERROR);
        }

        /// <summary>
        /// The key_share extension is always required. supported_groups may be absent only when a
        /// ticket allows psk_ke and the key share list is empty, which yields no group at all. The
        /// first group common to the client's supported_groups (client order) and the server
        /// settings is chosen.
        /// </summary>
        private static Tls13Result<SelectedNamedGroupWithPresharedKey> selectNamedGroup(
            ClientHelloMessage message, HandshakeSettings handshakeSettings,
            Optional<PskSessionTicketClientBinderData> selectedPskSessionTicket,
            IPrivatePublicKeyPairGenerator privatePublicKeyPairGenerator)
        {
            Optional<Extension> supportedGroupsExtension =
                message.GetExtension(ExtensionType.SupportedGroups);
            Optional<Extension> keyShareClientHelloExtension =
                message.GetExtension(ExtensionType.KeyShare);
            if (keyShareClientHelloExtension.IsNone)
            {
                return
                    Tls13Error.CreateMissingExtensionAlert(
                        "ServerReceivedClientHelloState/selectNamedGroup - " +
                        KEY_SHARE_INSTANCE_COUNT_ERROR);
            }

            var clientKeyShares =
                keyShareClientHelloExtension.UnsafeGetValue().AsTypedExtension<KeyShareClientHelloExtension>();

            if (supportedGroupsExtension.IsNone)
            {
                if (selectedPskSessionTicket.IsNone || !selectedPskSessionTicket.UnsafeGetValue().PskKeyExchangeModes.IsPskOnlyKeAllowed())
                {
                    return
                        Tls13Error.CreateMissingExtensionAlert(
                            "ServerReceivedClientHelloState/selectNamedGroup - " +
                            SUPPORTED_GROUPS_INSTANCE_COUNT_ERROR);
                }
            }

            // This block and the next split the missing supported_groups case that survived the
            // first check, so both run only for a psk_ke-allowed ticket.
            if (supportedGroupsExtension.IsNone)
            {
                if (clientKeyShares.ClientShares.IsEmpty)
                {
                    return new SelectedNamedGroupWithPresharedKey(null, Optional<KeyShareEntry>.None);
                }
            }

            if (supportedGroupsExtension.IsNone)
            {
                if (!clientKeyShares.ClientShares.IsEmpty)
                {
                    return
                        Tls13Error.CreateMissingExtensionAlert(
                            "ServerReceivedClientHelloState/selectNamedGroup - " +
                            SUPPORTED_GROUPS_KEY_SHARE_COMBINATION_COUNT_ERROR);
                }
            }

            var allowedSupportedGroups =
                supportedGroupsExtension.UnsafeGetValue().AsTypedExtension<NamedGroupExtension>().List.Intersect(
                    handshakeSettings.NamedGroups).ToArray();
            if (!allowedSupportedGroups.Any())
            {
                return
                    Tls13Error.CreateHandshakeFailureAlert(
                        "ServerReceivedClientHelloState/selectNamedGroup - " +
                        NO_COMMON_NAMED_GROUP_ERROR);
            }


            // When the client sent no share for the chosen group, the group is returned without a
            // share, and helloRetryRequestRequired can then trigger a retry naming this group.
            var commonGroup = allowedSupportedGroups[0];

            var commonKeyShareEntries = clientKeyShares.ClientShares.Where(entry => entry.Group == commonGroup);
            if (!commonKeyShareEntries.Any())
            {
                return new SelectedNamedGroupWithPresharedKey(commonGroup, Optional<KeyShareEntry>.None);
            }

            // Two shares for the same group yield illegal_parameter; Where is lazy, so it is
            // re-evaluated by Count and Single.
            if (commonKeyShareEntries.Count() != 1)
            {
                return
                    Tls13Error.CreateIllegalParameterAlert(
                        "ServerReceivedClientHelloState/selectNamedGroup - " +
                        KEY_SHARE_INSTANCE_COUNT_ERROR);
            }

            var commonKeyShare = commonKeyShareEntries.Single();

            //check the public key
            if (!privatePublicKeyPairGenerator.IsValidPublicKey(commonKeyShare.Group, commonKeyShare.KeyExchange))
            {
                return
                    Tls13Error.CreateIllegalParameterAlert(
                        "ServerReceivedClientHelloState/selectNamedGroup - " +
                        INVALID_CLIENT_KEY_SHARE_ERROR);
            }

            return new SelectedNamedGroupWithPresharedKey(commonGroup, commonKeyShare);
        }

        /// <summary>
        /// Result of selectNamedGroup: NamedGroup is null only in the psk_ke case with no
        /// supported_groups. PresharedKey holds the client key share entry for the chosen group,
        /// and None means no share was sent for it.
        /// </summary>
        private struct SelectedNamedGroupWithPresharedKey
        {
            public SelectedNamedGroupWithPresharedKey(NamedGroup? namedGroup, Optional<KeyShareEntry> presharedKey)
                : this()
            {
                this.NamedGroup = namedGroup;
                this.PresharedKey = presharedKey;
            }

            public NamedGroup? NamedGroup { get; private set; }

            public Optional<KeyShareEntry> PresharedKey { get; private set; }
        }

        /// <summary>
        /// Pairs the full client signature list, used as the certificate fallback, with the
        /// client-ordered list of algorithms that both sides support.
        /// </summary>
        private struct SignatureAlgorithmsPair
        {
            public SignatureAlgorithmsPair(ArrayView<SignatureScheme> allClientSignatures,
                ArrayView<SignatureScheme> clientServerCommonSignatures)
                : this()
            {
                AllClientSignatures = allClientSignatures;
                ClientServerCommonSignatures = clientServerCommonSignatures;
            }

            public ArrayView<SignatureScheme> AllClientSignatures { get; private set; }

            public ArrayView<SignatureScheme> ClientServerCommonSignatures { get; private set; }
        }
    }
}
