/*
 * Holds the client-side state's message texts for rejecting a ServerHello, a HelloRetryRequest or
 * their extensions, and builds the state from the previous handshake state plus the services it
 * needs. The constructor hands the state factory, serializer and previous state to the fmelm base
 * together with wmfea.bizil, then keeps the remaining services in read-only fields. This is one
 * part of a partial class, so these private members are visible to its other parts.
 */
using System;
using System.Security.Authentication;
using anpaf;
using wsrec;

namespace ntsbv
{
    internal partial class phnuy : fmelm
    {
        #region Error descriptions

        /// <summary>
        /// Each error text starts with the message or extension it concerns, so a failure names the
        /// part of the handshake it came from.
        /// </summary>
        private const string SupportedVersionsCountError = "SupportedVersions extension - invalid number of extensions (expected 1).";

        private const string SupportedVersionsSelectedVersionError =
            "SupportedVersions extension - SupportedVersions does not have valid SelectedVersion property.";

        private const string SupportedVersionsTls13Error = "SupportedVersions extension - expected TLS 1.3 version.";

        /// <summary>
        /// A HelloRetryRequest may be handled only once per handshake; this text covers a second
        /// one arriving.
        /// </summary>
        private const string HelloRetryRequestRepeatedError =
            "HelloRetryRequest message - received HelloRetryRequestMessage, but one was already processed.";

        /// <summary>
        /// The cookie may be absent, unlike the key share or supported versions, which must appear
        /// exactly once.
        /// </summary>
        private const string CookieCountError = "Cookie extension - invalid number of extensions (expected max 1).";

        private const string KeyShareUnexpectedEntryError =
            "KeyShare extension - unexpected KeyShareEntry. KeyShareClientHello extension does not allow server entry.";

        private const string KeyShareCountError = "KeyShare extension - invalid number of extensions (expected 1).";

        private const string PresharedKeyCountError = "PresharedKey extension - invalid number of extensions (expected 1).";

        private const string KeyShareGroupMismatchError =
            "KeyShare extension - KeyShareHelloRetryRequest.SelectedGroup != KeyShareServerHello.ServerShare.Group.";

        private const string ServerHelloCompressionMethodError = "ServerHello message - unexpected LegacyCompressionMethod value.";

        private const string ServerHelloCipherSuiteError =
            "ServerHello message - unexpected CipherSuite value. ClientHello does not allow cipher suite.";

        /// <summary>
        /// Refers to a marker inside the ServerHello random value that signals an older protocol
        /// version.
        /// </summary>
        private const string ServerHelloDowngradeRandomError = "ServerHello message - found old TLS version flag in the Random value.";

        /// <summary>
        /// The session ID echo must match the LegacySessionId the ClientHello sent.
        /// </summary>
        private const string ServerHelloSessionIdEchoError =
            "ServerHello message - unexpected LegacySessionIdEcho value. ClientHello has different LegacySessionId value.";

        private const string AppLayerProtocolNegotiationNotAllowedError =
            "AppLayerProtocolNegotiation extension is not allowed in ServerHello message.";

        private const string PresharedKeyNotAllowedError = "PresharedKey extension is not allowed in ServerHello message.";

        private const string SelectedIdentityOutOfRangeError =
            "PresharedKeyExtension.SelectedIdentity out of range.";

        private const string PskHashAlgorithmMismatchError =
            "Server hash algorithm in cipher suite does not match PSK ticket hash algorithm.";

        /// <summary>
        /// Together with the next text, covers the two PSK modes: a key share in the ServerHello
        /// requires PskDHeKe, and no key share requires Psk-only.
        /// </summary>
        private const string PskDheKeNotAllowedError =
            "ClientHello does not allow PskDHeKe in the PskKeyExchangeModesExtension, but ServerHello contains KeyServerShare extension.";

        private const string PskKeNotAllowedError =
            "ClientHello does not allow Psk(only)ke in the PskKeyExchangeModesExtension, but ServerHello does not contain KeyServerShare extension.";

        #endregion

        /// <summary>
        /// Set once in the constructor and never replaced, so each instance keeps the same
        /// services.
        /// </summary>
        private readonly ltiyo binderEntryService;
        private readonly ecrzc tlsConnectionInfo;
        private readonly duudn hashServiceProvider;
        private readonly bkrcl keyScheduleService;
        private readonly xgotk privatePublicKeyPairGenerator;

        /// <summary>
        /// Order matters only for the base call; the base receives the serializer before the
        /// previous state, unlike this constructor's own parameter order.
        /// </summary>
        public phnuy
        (
            ltyyv handshakeConnectionStateFactory,
            fmelm previousState,
            imbun handshakeSerializer,
            xgotk privatePublicKeyPairGenerator,
            duudn hashServiceProvider,
            bkrcl keyScheduleService,
            ltiyo binderEntryService,
            ecrzc tlsConnectionInfo
        ) : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, wmfea.bizil)
        {
            // Rejecting null here makes a missing dependency fail at construction, not partway
            // through the handshake.
            if (privatePublicKeyPairGenerator == null)
            {
                throw new ArgumentNullException(nameof(privatePublicKeyPairGenerator));
            }

            if (hashServiceProvider == null)
            {
                throw new ArgumentNullException(nameof(hashServiceProvider));
            }

            if (binderEntryService == null)
            {
                throw new ArgumentNullException(nameof(binderEntryService));
            }

            if (tlsConnectionInfo == null)
            {
                throw new ArgumentNullException(nameof(tlsConnectionInfo));
            }

            // The fields are assigned only after the checks pass, so no partly built state is left
            // behind on failure.
            this.privatePublicKeyPairGenerator = privatePublicKeyPairGenerator;
            this.hashServiceProvider = hashServiceProvider;
            this.keyScheduleService = keyScheduleService;
            this.binderEntryService = binderEntryService;
            this.tlsConnectionInfo = tlsConnectionInfo;
        }
    }
}
