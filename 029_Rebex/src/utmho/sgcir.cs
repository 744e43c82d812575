/*
 * Holds the services and connection info for one handshake state in a TLS 1.3 client handshake, as
 * a partial class derived from gcthf. The constructor hands the state factory, serializer and
 * previous state to the base class, together with czxjz.uplri. It then checks its own dependencies
 * and keeps them in readonly fields. The string constants are error texts that each name one way a
 * server's hello can break the TLS 1.3 rules.
 */
using System;
namespace utmho
{
    partial class sgcir : gcthf
    {
        /// <summary>
        /// Set only in the constructor and never reassigned, so every later use sees the instances
        /// passed in at construction.
        /// </summary>
        readonly bzpxp binderEntryService;
        readonly ezjnj tlsConnectionInfo;
        readonly nxmrh hashServiceProvider;
        readonly jqmlj keyScheduleService;
        readonly ouaej privatePublicKeyPairGenerator;

        /// <summary>
        /// Each text names the extension or field at fault and the rule it breaks, so an error
        /// report points to the exact check.
        /// </summary>
        const string SupportedVersionsCountMessage = "SupportedVersions extension - invalid number of extensions (expected 1).";
        const string SupportedVersionsSelectedVersionMessage = "SupportedVersions extension - SupportedVersions does not have valid SelectedVersion property.";
        const string SupportedVersionsTls13Message = "SupportedVersions extension - expected TLS 1.3 version.";
        const string HelloRetryRequestRepeatedMessage = "HelloRetryRequest message - received HelloRetryRequestMessage, but one was already processed.";
        const string CookieCountMessage = "Cookie extension - invalid number of extensions (expected max 1).";
        const string KeyShareServerEntryMessage = "KeyShare extension - unexpected KeyShareEntry. KeyShareClientHello extension does not allow server entry.";
        const string KeyShareCountMessage = "KeyShare extension - invalid number of extensions (expected 1).";
        const string PresharedKeyCountMessage = "PresharedKey extension - invalid number of extensions (expected 1).";
        /// <summary>
        /// The group the server picked in a HelloRetryRequest must equal the group of the key share
        /// it later sends in ServerHello.
        /// </summary>
        const string KeyShareGroupMismatchMessage = "KeyShare extension - KeyShareHelloRetryRequest.SelectedGroup != KeyShareServerHello.ServerShare.Group.";
        const string CompressionMethodMessage = "ServerHello message - unexpected LegacyCompressionMethod value.";
        const string CipherSuiteMessage = "ServerHello message - unexpected CipherSuite value. ClientHello does not allow cipher suite.";
        /// <summary>
        /// Flags a Random value that carries the marker an older-version server writes when a TLS
        /// 1.3 connection is being downgraded.
        /// </summary>
        const string DowngradeRandomMessage = "ServerHello message - found old TLS version flag in the Random value.";
        const string SessionIdEchoMessage = "ServerHello message - unexpected LegacySessionIdEcho value. ClientHello has different LegacySessionId value.";
        const string AlpnNotAllowedMessage = "AppLayerProtocolNegotiation extension is not allowed in ServerHello message.";
        const string PresharedKeyNotAllowedMessage = "PresharedKey extension is not allowed in ServerHello message.";
        const string SelectedIdentityOutOfRangeMessage = "PresharedKeyExtension.SelectedIdentity out of range.";
        const string PskHashMismatchMessage = "Server hash algorithm in cipher suite does not match PSK ticket hash algorithm.";
        /// <summary>
        /// These two texts cover both directions of a mismatch between the PSK modes the client
        /// offered and whether the server sent a key share.
        /// </summary>
        const string PskDheKeNotAllowedMessage = "ClientHello does not allow PskDHeKe in the PskKeyExchangeModesExtension, but ServerHello contains KeyServerShare extension.";
        const string PskKeNotAllowedMessage = "ClientHello does not allow Psk(only)ke in the PskKeyExchangeModesExtension, but ServerHello does not contain KeyServerShare extension.";
        /// <summary>
        /// The base constructor takes the serializer before the previous state, which is the
        /// reverse of this constructor's order.
        /// </summary>
        public sgcir(dzyuq handshakeConnectionStateFactory, gcthf previousState,
            aaaxy handshakeSerializer, ouaej privatePublicKeyPairGenerator, nxmrh hashServiceProvider,
            jqmlj keyScheduleService, bzpxp binderEntryService, ezjnj tlsConnectionInfo)
            : base(handshakeConnectionStateFactory, handshakeSerializer, previousState,
            czxjz.uplri)
        {
            // Each check throws ArgumentNullException with the parameter's name before any field
            // is set.
            if (privatePublicKeyPairGenerator == null) {
                throw new ArgumentNullException("privatePublicKeyPairGenerator");
            }
            if (hashServiceProvider == null) {
                throw new ArgumentNullException("hashServiceProvider");
            }
            if (binderEntryService == null) {
                throw new ArgumentNullException("binderEntryService");
            }
            if (tlsConnectionInfo == null) {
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
