/*
 * Holds the fixed error texts and the injected services for a TLS 1.3 handshake state that checks
 * the server's reply to a ClientHello. The texts cover a ServerHello and a HelloRetryRequest:
 * supported versions, cookie, key share, pre-shared key, cipher suite, compression, downgrade
 * marker and session id echo. The constructor passes the factory, serializer, previous state and
 * qpbub.fzjih to the xwjdj base. It then stores the key pair generator, hash provider, key
 * schedule, binder and connection info services in readonly fields.
 */
using System;
using System.Security.Authentication;

namespace owtsr
{
    internal partial class fatkq : xwjdj
    {
        /// <summary>
        /// Each text states its rule inline; here the server must send exactly one
        /// SupportedVersions extension.
        /// </summary>
        private const string SupportedVersionsCountError =
            "SupportedVersions extension - invalid number of extensions (expected 1).";

        private const string SupportedVersionsSelectedVersionError =
            "SupportedVersions extension - SupportedVersions does not have valid SelectedVersion property.";

        private const string SupportedVersionsTls13Error =
            "SupportedVersions extension - expected TLS 1.3 version.";

        /// <summary>
        /// Only one HelloRetryRequest may be processed per handshake, so a second one is an error.
        /// </summary>
        private const string HelloRetryRequestRepeatedError =
            "HelloRetryRequest message - received HelloRetryRequestMessage, but one was already processed.";

        /// <summary>
        /// Unlike the other extensions, the cookie may be absent; at most one is accepted.
        /// </summary>
        private const string CookieCountError =
            "Cookie extension - invalid number of extensions (expected max 1).";

        private const string KeyShareServerEntryError =
            "KeyShare extension - unexpected KeyShareEntry. KeyShareClientHello extension does not allow server entry.";

        private const string KeyShareCountError =
            "KeyShare extension - invalid number of extensions (expected 1).";

        private const string PresharedKeyCountError =
            "PresharedKey extension - invalid number of extensions (expected 1).";

        /// <summary>
        /// The group selected in a HelloRetryRequest must equal the group of the key share the
        /// server finally sends.
        /// </summary>
        private const string KeyShareGroupMismatchError =
            "KeyShare extension - KeyShareHelloRetryRequest.SelectedGroup != KeyShareServerHello.ServerShare.Group.";

        private const string CompressionMethodError =
            "ServerHello message - unexpected LegacyCompressionMethod value.";

        private const string CipherSuiteError =
            "ServerHello message - unexpected CipherSuite value. ClientHello does not allow cipher suite.";

        /// <summary>
        /// In TLS 1.3 a server that falls back to an older version marks its Random value, so
        /// finding that marker here is an error.
        /// </summary>
        private const string DowngradeRandomError =
            "ServerHello message - found old TLS version flag in the Random value.";

        /// <summary>
        /// The echoed legacy session id must equal the one this client sent in its ClientHello.
        /// </summary>
        private const string SessionIdEchoError =
            "ServerHello message - unexpected LegacySessionIdEcho value. ClientHello has different LegacySessionId value.";

        private const string AlpnNotAllowedError =
            "AppLayerProtocolNegotiation extension is not allowed in ServerHello message.";

        private const string PresharedKeyNotAllowedError =
            "PresharedKey extension is not allowed in ServerHello message.";

        private const string SelectedIdentityRangeError =
            "PresharedKeyExtension.SelectedIdentity out of range.";

        /// <summary>
        /// A resumed session must use a cipher suite whose hash matches the one recorded with the
        /// PSK ticket.
        /// </summary>
        private const string PskHashMismatchError =
            "Server hash algorithm in cipher suite does not match PSK ticket hash algorithm.";

        /// <summary>
        /// These two texts pair the key exchange modes the client offered with whether the server
        /// sent a key share.
        /// </summary>
        private const string PskDheKeNotAllowedError =
            "ClientHello does not allow PskDHeKe in the PskKeyExchangeModesExtension, but ServerHello contains KeyServerShare extension.";

        private const string PskKeNotAllowedError =
            "ClientHello does not allow Psk(only)ke in the PskKeyExchangeModesExtension, but ServerHello does not contain KeyServerShare extension.";

        /// <summary>
        /// Readonly: each service is set once by the constructor and kept for the life of this
        /// state.
        /// </summary>
        private readonly wjeug binderEntryService;
        private readonly xctxm tlsConnectionInfo;
        private readonly bafyo hashServiceProvider;
        private readonly zvktc keyScheduleService;
        private readonly kmucz privatePublicKeyPairGenerator;

        /// <summary>
        /// The base call runs first, so the null checks below happen after the base is built.
        /// </summary>
        public fatkq(iblzg handshakeConnectionStateFactory, xwjdj previousState,
            ncqso handshakeSerializer, kmucz privatePublicKeyPairGenerator, bafyo hashServiceProvider,
            zvktc keyScheduleService, wjeug binderEntryService, xctxm tlsConnectionInfo)
            : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, qpbub.fzjih)
        {
            // Each null check throws ArgumentNullException with the parameter name before any
            // field is assigned.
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
