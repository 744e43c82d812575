/*
 * Sets up a handshake state object of type oobnn, passing rgplp.HelloRetryRequest to the base
 * constructor along with the state factory, serializer and previous state. The constructor checks
 * four of its services for null and then stores five services in read-only fields: key pair
 * generation, hashing, key schedule, binder entries and TLS connection info. The class also holds
 * fixed error texts that name checks on a TLS 1.3 server reply. These cover the supported version,
 * a repeated HelloRetryRequest, extension counts, key share group agreement, compression, cipher
 * suite, a downgrade marker, the session ID echo, and the pre-shared key mode and hash rules.
 */
using System;

namespace xoosa
{
    internal partial class xbuin : oobnn
    {
        /// <summary>
        /// Each text is a const string, so it is fixed when the code is built and shared by every
        /// instance; changing a wording changes the message for every check that uses it.
        /// </summary>
        private const string SupportedVersionsInvalidCountMessage = "SupportedVersions extension - invalid number of extensions (expected 1).";

        private const string SupportedVersionsInvalidSelectedVersionMessage = "SupportedVersions extension - SupportedVersions does not have valid SelectedVersion property.";

        private const string SupportedVersionsExpectedTls13Message = "SupportedVersions extension - expected TLS 1.3 version.";

        /// <summary>
        /// A TLS 1.3 handshake may contain at most one HelloRetryRequest, so this text names the
        /// case of a second one arriving.
        /// </summary>
        private const string HelloRetryRequestAlreadyProcessedMessage = "HelloRetryRequest message - received HelloRetryRequestMessage, but one was already processed.";

        private const string CookieInvalidCountMessage = "Cookie extension - invalid number of extensions (expected max 1).";

        private const string KeyShareUnexpectedEntryMessage = "KeyShare extension - unexpected KeyShareEntry. KeyShareClientHello extension does not allow server entry.";

        private const string KeyShareInvalidCountMessage = "KeyShare extension - invalid number of extensions (expected 1).";

        private const string PresharedKeyInvalidCountMessage = "PresharedKey extension - invalid number of extensions (expected 1).";

        /// <summary>
        /// The group a server picks in its HelloRetryRequest must be the same group it later uses
        /// for its key share; this text names a mismatch between the two.
        /// </summary>
        private const string KeyShareGroupMismatchMessage = "KeyShare extension - KeyShareHelloRetryRequest.SelectedGroup != KeyShareServerHello.ServerShare.Group.";

        private const string UnexpectedCompressionMethodMessage = "ServerHello message - unexpected LegacyCompressionMethod value.";

        private const string UnexpectedCipherSuiteMessage = "ServerHello message - unexpected CipherSuite value. ClientHello does not allow cipher suite.";

        /// <summary>
        /// A TLS 1.3 server that settles on an older protocol version writes a fixed marker into
        /// the last bytes of its Random, and this text names finding that marker.
        /// </summary>
        private const string DowngradeRandomMessage = "ServerHello message - found old TLS version flag in the Random value.";

        /// <summary>
        /// The server must echo back the same legacy session ID that the client sent; this text
        /// covers a differing value.
        /// </summary>
        private const string SessionIdEchoMismatchMessage = "ServerHello message - unexpected LegacySessionIdEcho value. ClientHello has different LegacySessionId value.";

        private const string AlpnNotAllowedMessage = "AppLayerProtocolNegotiation extension is not allowed in ServerHello message.";

        private const string PresharedKeyNotAllowedMessage = "PresharedKey extension is not allowed in ServerHello message.";

        private const string SelectedIdentityOutOfRangeMessage = "PresharedKeyExtension.SelectedIdentity out of range.";

        private const string PskHashMismatchMessage = "Server hash algorithm in cipher suite does not match PSK ticket hash algorithm.";

        /// <summary>
        /// The psk_dhe_ke mode pairs a pre-shared key with a key share, so this text covers a
        /// server key share arriving when the client did not offer that mode.
        /// </summary>
        private const string PskDheKeNotAllowedMessage = "ClientHello does not allow PskDHeKe in the PskKeyExchangeModesExtension, but ServerHello contains KeyServerShare extension.";

        /// <summary>
        /// The psk_ke mode uses the pre-shared key alone, with no key share, so this text covers a
        /// reply without a key share when the client did not offer that mode.
        /// </summary>
        private const string PskKeNotAllowedMessage = "ClientHello does not allow Psk(only)ke in the PskKeyExchangeModesExtension, but ServerHello does not contain KeyServerShare extension.";

        #region class fields

        /// <summary>
        /// The binder entry service.
        /// </summary>
        private readonly vjyls binderEntryService;

        /// <summary>
        /// TLS connection info.
        /// </summary>
        private readonly vemnj tlsConnectionInfo;

        /// <summary>
        /// The hash provider service.
        /// </summary>
        private readonly cdnvi hashServiceProvider;

        /// <summary>
        /// The key schedule service.
        /// </summary>
        private readonly cewgy keyScheduleService;

        /// <summary>
        /// The private public key pair generator.
        /// </summary>
        private readonly jsjcb privatePublicKeyPairGenerator;

        #endregion

        #region .ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="xoosa.xbuin"/> class.
        /// </summary>
        /// <param name="handshakeConnectionStateFactory">The handshake state factory.</param>
        /// <param name="previousState">The previous state.</param>
        /// <param name="handshakeSerializer">The handshake serializer.</param>
        /// <param name="privatePublicKeyPairGenerator">The private public key pair generator.</param>
        /// <param name="hashServiceProvider">The hash provider.</param>
        /// <param name="keyScheduleService">The key schedule service.</param>
        /// <param name="binderEntryService">The binder entry service.</param>
        /// <param name="tlsConnectionInfo">The TLS connection info.</param>
        /// <exception cref="System.ArgumentNullException">
        /// privatePublicKeyPairGenerator
        /// or
        /// hashServiceProvider
        /// or
        /// binderEntryService
        /// or
        /// tlsConnectionInfo.
        /// </exception>
        public xbuin(
            pngbe handshakeConnectionStateFactory,
            oobnn previousState,
            yushj handshakeSerializer,
            jsjcb privatePublicKeyPairGenerator,
            cdnvi hashServiceProvider,
            cewgy keyScheduleService,
            vjyls binderEntryService,
            vemnj tlsConnectionInfo) : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, rgplp.HelloRetryRequest)
        {
            // The base constructor has already run when these checks execute. A failed check
            // throws ArgumentNullException with the parameter name before any field of this class
            // is assigned.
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

            // The fields are assigned only after all four checks pass, and they are read-only, so
            // the services cannot be swapped after construction.
            this.privatePublicKeyPairGenerator = privatePublicKeyPairGenerator;
            this.hashServiceProvider = hashServiceProvider;
            this.keyScheduleService = keyScheduleService;
            this.binderEntryService = binderEntryService;
            this.tlsConnectionInfo = tlsConnectionInfo;
        }

        #endregion
    }
}
