/*
 * Defines a handshake state class that extends yxpfx and is built from the previous state, a
 * serializer and services for key pairs, hashing, key schedule, binder entries and connection
 * info. The constants hold the error texts for checks on a TLS 1.3 ServerHello or
 * HelloRetryRequest and their extensions. The constructor passes the state plumbing to the base
 * class and keeps the services in read-only fields for use by the rest of the class.
 */
using System;

namespace driep
{
    internal partial class
                xujjq :
                    yxpfx
    {



        /// <summary>
        /// Error texts for ServerHello and HelloRetryRequest validation, kept as constants so each
        /// failing check reports a fixed message.
        /// </summary>
        private const string SupportedVersionsCountMessage = "SupportedVersions extension - invalid number of extensions (expected 1).";
        private const string SupportedVersionsSelectedVersionMessage = "SupportedVersions extension - SupportedVersions does not have valid SelectedVersion property.";
        private const string SupportedVersionsTls13Message = "SupportedVersions extension - expected TLS 1.3 version.";
        /// <summary>
        /// The text says only one HelloRetryRequest may be handled per handshake.
        /// </summary>
        private const string HelloRetryRequestRepeatedMessage = "HelloRetryRequest message - received HelloRetryRequestMessage, but one was already processed.";
        private const string CookieCountMessage = "Cookie extension - invalid number of extensions (expected max 1).";
        private const string KeyShareUnexpectedEntryMessage = "KeyShare extension - unexpected KeyShareEntry. KeyShareClientHello extension does not allow server entry.";
        private const string KeyShareCountMessage = "KeyShare extension - invalid number of extensions (expected 1).";
        private const string PresharedKeyCountMessage = "PresharedKey extension - invalid number of extensions (expected 1).";
        /// <summary>
        /// The text ties the group chosen in a HelloRetryRequest to the group of the key share the
        /// server later sends.
        /// </summary>
        private const string KeyShareGroupMismatchMessage = "KeyShare extension - KeyShareHelloRetryRequest.SelectedGroup != KeyShareServerHello.ServerShare.Group.";
        private const string ServerHelloCompressionMessage = "ServerHello message - unexpected LegacyCompressionMethod value.";
        private const string ServerHelloCipherSuiteMessage = "ServerHello message - unexpected CipherSuite value. ClientHello does not allow cipher suite.";
        /// <summary>
        /// The text refers to a marker in the server Random that flags an older negotiated TLS
        /// version.
        /// </summary>
        private const string ServerHelloDowngradeMessage = "ServerHello message - found old TLS version flag in the Random value.";
        private const string ServerHelloSessionIdMessage = "ServerHello message - unexpected LegacySessionIdEcho value. ClientHello has different LegacySessionId value.";
        private const string AlpnNotAllowedMessage = "AppLayerProtocolNegotiation extension is not allowed in ServerHello message.";
        private const string PresharedKeyNotAllowedMessage = "PresharedKey extension is not allowed in ServerHello message.";
        private const string SelectedIdentityOutOfRangeMessage = "PresharedKeyExtension.SelectedIdentity out of range.";
        private const string PskHashMismatchMessage = "Server hash algorithm in cipher suite does not match PSK ticket hash algorithm.";
        /// <summary>
        /// These two texts cover both directions of a mismatch: a server key share the client's
        /// offered PSK modes did not allow, and a missing key share the client's offered modes
        /// needed.
        /// </summary>
        private const string PskDheKeNotAllowedMessage = "ClientHello does not allow PskDHeKe in the PskKeyExchangeModesExtension, but ServerHello contains KeyServerShare extension.";
        private const string PskKeNotAllowedMessage = "ClientHello does not allow Psk(only)ke in the PskKeyExchangeModesExtension, but ServerHello does not contain KeyServerShare extension.";

        /// <summary>
        /// Set once in the constructor and never reassigned, so every later use sees the same
        /// service instances.
        /// </summary>
        private readonly pgwaf binderEntryService; // BinderEntryService
        private readonly biqjl tlsConnectionInfo;    // TlsConnectionInfo

        private readonly hagao hashServiceProvider;    // HashServiceProvider
        private readonly hxnyx keyScheduleService;    // KeyScheduleService
        private readonly nrpkc privatePublicKeyPairGenerator;    // PrivatePublicKeyPairGenerator

        /// <summary>
        /// The previous state and serializer are passed to the base constructor in a different
        /// order than they arrive here (serializer first), together with a fixed cuzvt value.
        /// </summary>
        public xujjq(mcomj handshakeConnectionStateFactory, yxpfx previousState, eslxr handshakeSerializer,
                nrpkc privatePublicKeyPairGenerator, hagao hashServiceProvider, hxnyx keyScheduleService, pgwaf binderEntryService,
                biqjl tlsConnectionInfo)
            :
            base(handshakeConnectionStateFactory, handshakeSerializer, previousState, cuzvt.htuni)
        {
            // Each check throws ArgumentNullException with the parameter name before any field is
            // assigned, so a failed construction sets none of this class's fields.
            if (privatePublicKeyPairGenerator == null)
            {
                throw new ArgumentNullException("privatePublicKeyPairGenerator");
            }

            if (hashServiceProvider == null)
            {
                throw new ArgumentNullException("hashServiceProvider");
            }

            if (binderEntryService == null)
            {
                throw new ArgumentNullException("binderEntryService");
            }

            if (tlsConnectionInfo == null)
            {
                throw new ArgumentNullException("tlsConnectionInfo");
            }

            this.privatePublicKeyPairGenerator = privatePublicKeyPairGenerator;
            this.hashServiceProvider = hashServiceProvider;
            this.keyScheduleService = keyScheduleService;
            this.binderEntryService = binderEntryService;
            this.tlsConnectionInfo = tlsConnectionInfo;
        }
    }
}
