/*
 * Sets up the state of a TLS 1.3 client handshake that waits for the server's hello. It holds
 * fixed message texts, one for each ServerHello or HelloRetryRequest rule on supported versions,
 * cookie, key share, pre-shared key, cipher suite, compression, session id and downgrade. The
 * constructor hands the factory, serializer and previous state to the base state. It keeps the
 * key-pair generator, hash provider, key schedule, binder and connection-info services in
 * read-only fields.
 */
using cdwgg;

namespace cdwgg
{
    internal partial class ServerHelloWaitState : obcvh
    {

        /// <summary>
        /// SupportedVersions texts: the hello must carry exactly one such extension, and its
        /// selected version must be TLS 1.3.
        /// </summary>
        private const string SupportedVersionsCountError = "SupportedVersions extension - invalid number of extensions (expected 1).";
        private const string SupportedVersionsSelectedVersionError = "SupportedVersions extension - SupportedVersions does not have valid SelectedVersion property.";
        private const string SupportedVersionsTls13Error = "SupportedVersions extension - expected TLS 1.3 version.";
        /// <summary>
        /// Only one HelloRetryRequest may be handled per handshake; a second one matches this text.
        /// </summary>
        private const string HelloRetryRequestRepeatedError = "HelloRetryRequest message - received HelloRetryRequestMessage, but one was already processed.";
        private const string CookieCountError = "Cookie extension - invalid number of extensions (expected max 1).";
        private const string KeyShareUnexpectedEntryError = "KeyShare extension - unexpected KeyShareEntry. KeyShareClientHello extension does not allow server entry.";
        private const string KeyShareCountError = "KeyShare extension - invalid number of extensions (expected 1).";
        private const string PresharedKeyCountError = "PresharedKey extension - invalid number of extensions (expected 1).";
        private const string KeyShareGroupMismatchError = "KeyShare extension - KeyShareHelloRetryRequest.SelectedGroup != KeyShareServerHello.ServerShare.Group.";
        private const string CompressionMethodError = "ServerHello message - unexpected LegacyCompressionMethod value.";
        private const string CipherSuiteError = "ServerHello message - unexpected CipherSuite value. ClientHello does not allow cipher suite.";
        /// <summary>
        /// In TLS 1.3 a server that negotiates an older version puts a fixed marker in the last
        /// bytes of its Random, so finding it in a TLS 1.3 ServerHello signals a downgrade.
        /// </summary>
        private const string DowngradeRandomError = "ServerHello message - found old TLS version flag in the Random value.";
        private const string SessionIdEchoError = "ServerHello message - unexpected LegacySessionIdEcho value. ClientHello has different LegacySessionId value.";
        private const string AlpnNotAllowedError = "AppLayerProtocolNegotiation extension is not allowed in ServerHello message.";
        private const string PresharedKeyNotAllowedError = "PresharedKey extension is not allowed in ServerHello message.";
        /// <summary>
        /// PSK texts: the server's selected identity must index an offered PSK, and the cipher
        /// suite hash must equal the ticket's hash.
        /// </summary>
        private const string SelectedIdentityRangeError = "PresharedKeyExtension.SelectedIdentity out of range.";
        private const string PskHashMismatchError = "Server hash algorithm in cipher suite does not match PSK ticket hash algorithm.";
        /// <summary>
        /// Whether the ServerHello carries a key share must agree with the PSK key exchange modes
        /// the ClientHello offered.
        /// </summary>
        private const string PskDheKeNotAllowedError = "ClientHello does not allow PskDHeKe in the PskKeyExchangeModesExtension, but ServerHello contains KeyServerShare extension.";
        private const string PskOnlyKeNotAllowedError = "ClientHello does not allow Psk(only)ke in the PskKeyExchangeModesExtension, but ServerHello does not contain KeyServerShare extension.";



        /// <summary>
        /// Services set once in the constructor and kept for the life of this state.
        /// </summary>
        private readonly wqffa binderEntryService;
        private readonly unojp tlsConnectionInfo;
        private readonly biwtv hashServiceProvider;
        private readonly imffj keyScheduleService;
        private readonly ypwhl privatePublicKeyPairGenerator;



        /// <summary>
        /// The base receives previousState after the serializer, in a different order from this
        /// constructor's parameters, plus the fixed value feqrc.bakin.
        /// </summary>
        public ServerHelloWaitState(aiwth handshakeConnectionStateFactory, obcvh previousState, pmqfc handshakeSerializer, ypwhl privatePublicKeyPairGenerator, biwtv hashServiceProvider, imffj keyScheduleService, wqffa binderEntryService, unojp tlsConnectionInfo) : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, feqrc.bakin)
        {
            // Each check throws ArgumentNullException with the parameter's name;
            // keyScheduleService has no check, so a null one is stored as given.
            if (privatePublicKeyPairGenerator == null ? true : false)
            {
                throw new System.ArgumentNullException("privatePublicKeyPairGenerator");
            }

            if (hashServiceProvider == null ? true : false)
            {
                throw new System.ArgumentNullException("hashServiceProvider");
            }

            if (binderEntryService == null ? true : false)
            {
                throw new System.ArgumentNullException("binderEntryService");
            }

            if (tlsConnectionInfo == null ? true : false)
            {
                throw new System.ArgumentNullException("tlsConnectionInfo");
            }

            this.privatePublicKeyPairGenerator = privatePublicKeyPairGenerator;
            this.hashServiceProvider = hashServiceProvider;
            this.keyScheduleService = keyScheduleService;
            this.binderEntryService = binderEntryService;
            this.tlsConnectionInfo = tlsConnectionInfo;
        }
    }
}
