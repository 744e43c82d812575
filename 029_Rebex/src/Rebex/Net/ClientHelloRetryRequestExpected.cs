/*
 * Defines the client handshake state that waits for a Hello Retry Request. Its constructor hands
 * the connection state factory, serializer and previous state to TlsHandshakeContext with the
 * ClientHello wait tag, rejects null collaborators, and keeps five services in readonly fields.
 * The string constants hold message texts for breaches of TLS 1.3 handshake rules, covering
 * SupportedVersions, KeyShare, Cookie and PresharedKey extensions, compression, cipher suite,
 * downgrade marking and session ID echo.
 */
namespace Rebex.Net
{
    using System;

    /// <summary>
    /// Client is waiting for Hello Retry Request message.
    /// </summary>
    internal partial class ClientHelloRetryRequestExpected : TlsHandshakeContext
    {
        /// <summary>
        /// Each constant names the extension or message field that failed a check, then the broken
        /// rule, so a raised error can be traced to one specific rule.
        /// </summary>
        private const string SV_FORBIDDEN = "SupportedVersions extension - invalid number of extensions (expected 1).";
        private const string SV_INVALID = "SupportedVersions extension - SupportedVersions does not have valid SelectedVersion property.";
        private const string SV_TLS_1_3_VERSION_EXPECTED = "SupportedVersions extension - expected TLS 1.3 version.";
        private const string MSG_DUPLICATED_HRR = "HelloRetryRequest message - received HelloRetryRequestMessage, but one was already processed.";
        private const string EXT_COOKIE_TOO_MANY = "Cookie extension - invalid number of extensions (expected max 1).";
        private const string KE_FORBIDDEN = "KeyShare extension - unexpected KeyShareEntry. KeyShareClientHello extension does not allow server entry.";
        private const string KE_FORBIDDEN_MORE = "KeyShare extension - invalid number of extensions (expected 1).";
        private const string PSKE_FORBIDDEN_MORE = "PresharedKey extension - invalid number of extensions (expected 1).";
        private const string KE_SELECT_GROUP_ERROR = "KeyShare extension - KeyShareHelloRetryRequest.SelectedGroup != KeyShareServerHello.ServerShare.Group.";
        private const string SH_UNEXPECTED_COMPRESSION = "ServerHello message - unexpected LegacyCompressionMethod value.";
        private const string SH_UNEXPECTED_CIPHER_SUITE = "ServerHello message - unexpected CipherSuite value. ClientHello does not allow cipher suite.";
        /// <summary>
        /// In TLS 1.3 a server that negotiates an older version marks the end of its Random with a
        /// fixed downgrade sentinel, and a client offering TLS 1.3 must abort if it finds one.
        /// </summary>
        private const string SH_DOWNGRADE_RANDOM = "ServerHello message - found old TLS version flag in the Random value.";
        private const string SH_UNEXPECTED_SESSION_ID = "ServerHello message - unexpected LegacySessionIdEcho value. ClientHello has different LegacySessionId value.";
        private const string ALPN_FORBIDDEN = "AppLayerProtocolNegotiation extension is not allowed in ServerHello message.";
        private const string PSKE_FORBIDDEN = "PresharedKey extension is not allowed in ServerHello message.";
        /// <summary>
        /// SelectedIdentity is a zero-based index into the identities the client offered, so with
        /// two identities only 0 and 1 are in range.
        /// </summary>
        private const string PSKE_IDENTITY_OUT_OF_RANGE = "PresharedKeyExtension.SelectedIdentity out of range.";
        private const string PSKE_HASH_MISMATCH = "Server hash algorithm in cipher suite does not match PSK ticket hash algorithm.";
        /// <summary>
        /// The two PSK texts mirror the TLS 1.3 key exchange modes: psk_dhe_ke requires a server
        /// key share, while psk_ke has none.
        /// </summary>
        private const string PSK_DHE_KE_NOT_ALLOWED = "ClientHello does not allow PskDHeKe in the PskKeyExchangeModesExtension, but ServerHello contains KeyServerShare extension.";
        private const string PSK_KE_NOT_ALLOWED = "ClientHello does not allow Psk(only)ke in the PskKeyExchangeModesExtension, but ServerHello does not contain KeyServerShare extension.";

        /// <summary>
        /// These readonly fields are set once in the constructor, so this state keeps the same
        /// collaborators for its whole lifetime.
        /// </summary>
        private readonly BinderEntryService _binderEntryService;
        private readonly TlsConnectionInfo _tlsConnectionInfo;
        private readonly HashServiceProvider _hashServiceProvider;
        private readonly KeyScheduleService _keyScheduleService;
        private readonly PrivatePublicKeyPairGenerator _privatePublicKeyPairGenerator;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClientHelloRetryRequestExpected"/> class.
        /// </summary>
        public ClientHelloRetryRequestExpected(
            HandshakeConnectionStateFactory handshakeConnectionStateFactory,
            TlsHandshakeContext previousState,
            HandshakeSerializer handshakeSerializer,
            PrivatePublicKeyPairGenerator privatePublicKeyPairGenerator,
            HashServiceProvider hashServiceProvider,
            KeyScheduleService keyScheduleService,
            BinderEntryService binderEntryService,
            TlsConnectionInfo tlsConnectionInfo)
            : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, WaitExpectedTag.ClientHello)
        {
            // The base constructor has already run before these guard clauses, so an exception
            // here still rejects the whole construction and no half-built state is returned.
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

            // Fields are assigned only after every guard clause has passed, so any instance that
            // exists holds the four checked services as non-null references.
            _privatePublicKeyPairGenerator = privatePublicKeyPairGenerator;
            _hashServiceProvider = hashServiceProvider;
            _keyScheduleService = keyScheduleService;
            _binderEntryService = binderEntryService;
            _tlsConnectionInfo = tlsConnectionInfo;
        }
    }
}
