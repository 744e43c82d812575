/*
 * Defines a handshake state that follows a previous state. It passes the connection-state factory,
 * the serializer, that previous state and the enum value bvrfu.mrpds to the tdtcc base. Its
 * constructor rejects null for four of its dependencies and keeps five of them in readonly fields.
 * The string constants are error texts about a server's ServerHello or HelloRetryRequest in TLS
 * 1.3, covering extension counts, the selected version, key shares, pre-shared keys, cipher suite,
 * session ID echo and compression method.
 */
using System;

namespace jtflw
{
    internal partial class gaylh : tdtcc
    {
        /// <summary>
        /// The base constructor takes the serializer before the previous state, which is not the
        /// order of this constructor's own parameters.
        /// </summary>
        public gaylh(svwct handshakeConnectionStateFactory, tdtcc previousState, jhilm handshakeSerializer,
            zpzbl privatePublicKeyPairGenerator,
            jyxii hashServiceProvider, usvzn keyScheduleService,
            jfjsq binderEntryService, doxbe tlsConnectionInfo)
            : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, bvrfu.mrpds)
        {
            // Each check throws ArgumentNullException naming the parameter, so a missing
            // dependency fails at construction instead of later during the handshake.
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

            // These fields are readonly, so the five references stay fixed for the lifetime of
            // this state object.
            this.joyfk = privatePublicKeyPairGenerator;
            this.vwpnb = hashServiceProvider;
            this.upwob = keyScheduleService;
            this.qiyno = binderEntryService;
            this.dcvpv = tlsConnectionInfo;
        }
        /// <summary>
        /// The messages for an extension that appears the wrong number of times say "expected 1",
        /// while the Cookie message allows at most one.
        /// </summary>
        private const string SupportedVersionsExtensionMoreThanOnevub = "SupportedVersions extension - invalid number of extensions (expected 1).";
        private const string SupportedVersionsSelectionpcv = "SupportedVersions extension - SupportedVersions does not have valid SelectedVersion property.";
        private const string TlsVersionMismatchralx = "SupportedVersions extension - expected TLS 1.3 version.";
        /// <summary>
        /// Text for a second HelloRetryRequest that arrives after one was already processed.
        /// </summary>
        private const string HelloRetryRequestValidKeyShareHelloRetryRequestWasFoundavws = "HelloRetryRequest message - received HelloRetryRequestMessage, but one was already processed.";
        private const string CookieExtensionMoreThanOnevst = "Cookie extension - invalid number of extensions (expected max 1).";
        private const string KeyShareClientHelloAllowsKeyShareInServerps = "KeyShare extension - unexpected KeyShareEntry. KeyShareClientHello extension does not allow server entry.";
        private const string KeyShareHelloRetryRequestExtensionMoreThanOneci = "KeyShare extension - invalid number of extensions (expected 1).";
        private const string PreSharedKeyExtensionMoreThanOneids = "PresharedKey extension - invalid number of extensions (expected 1).";
        private const string KeyShareHelloRetryRequestSelectedGroupDiffersFromKeyShareServerHelloServerShareGroupgws = "KeyShare extension - KeyShareHelloRetryRequest.SelectedGroup != KeyShareServerHello.ServerShare.Group.";
        private const string ServerHelloLegacyCompressionMethodValueUnexpectedgaf = "ServerHello message - unexpected LegacyCompressionMethod value.";
        private const string ServerHelloCipherSuiteValueUnexpectedytk = "ServerHello message - unexpected CipherSuite value. ClientHello does not allow cipher suite.";
        /// <summary>
        /// Text for a ServerHello whose Random value carries a marker of an older TLS version.
        /// </summary>
        private const string ServerHelloWithRandomValueContainedOldVersionucn = "ServerHello message - found old TLS version flag in the Random value.";
        private const string ServerHelloLegacySessionIdEchoValueUnexpectedxpn = "ServerHello message - unexpected LegacySessionIdEcho value. ClientHello has different LegacySessionId value.";
        private const string AppLayerProtocolNegotiationExtensionNotExpectedidy = "AppLayerProtocolNegotiation extension is not allowed in ServerHello message.";
        private const string PreSharedKeyExtensionNotExpectedxdw = "PresharedKey extension is not allowed in ServerHello message.";
        /// <summary>
        /// Texts for a PresharedKey SelectedIdentity outside the range of identities, and for a
        /// cipher-suite hash that differs from the PSK ticket's hash.
        /// </summary>
        private const string PskKeyExchangeModesSelectedIdentityOutOfRangezam = "PresharedKeyExtension.SelectedIdentity out of range.";
        private const string HashKeySchedulerNotEqualToPskgHashpnb = "Server hash algorithm in cipher suite does not match PSK ticket hash algorithm.";
        /// <summary>
        /// These two texts cover opposite cases: a KeyShare in ServerHello when ClientHello did not
        /// allow PskDHeKe, and no KeyShare when ClientHello did not allow PSK-only key exchange.
        /// </summary>
        private const string ClientHelloDoesNotContainPskDHeKeyButServerHelloContainsKeyServerSharejyx = "ClientHello does not allow PskDHeKe in the PskKeyExchangeModesExtension, but ServerHello contains KeyServerShare extension.";
        private const string ClientHelloContainsPskDHeKeyButServerHelloDoesNotContainKeyServerSharegps = "ClientHello does not allow Psk(only)ke in the PskKeyExchangeModesExtension, but ServerHello does not contain KeyServerShare extension.";
        /// <summary>
        /// Set by the constructor: qiyno holds the binder entry service and dcvpv the TLS
        /// connection info.
        /// </summary>
        private readonly jfjsq qiyno;
        private readonly doxbe dcvpv;
        private readonly jyxii vwpnb;
        private readonly usvzn upwob;
        private readonly zpzbl joyfk;
    }
}
