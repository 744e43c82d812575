/*
 * Holds the services one handshake state needs in a TLS 1.3 client, and a set of fixed message
 * texts about checks on a server's ServerHello or HelloRetryRequest reply. The class derives from
 * ntgmo, and its constructor chains to the base constructor with the shared state factory, the
 * serializer, the previous state and the fixed tag thoeu.votql. The constructor tests the key pair
 * generator, hash service provider, binder entry service and connection info for null before any
 * field is assigned. The five services are then kept in readonly fields, so they cannot be
 * replaced after construction.
 */
using System;

namespace bbttu
{
    internal partial class xhiff : ntgmo
    {
        /// <summary>
        /// Each constant is a complete message text naming the extension or message field it
        /// concerns, so a caller can pass it unchanged as the reason for a failure.
        /// </summary>
        private const string SupportedVersionsCountError = "SupportedVersions extension - invalid number of extensions (expected 1).";

        private const string SupportedVersionsSelectedVersionError = "SupportedVersions extension - SupportedVersions does not have valid SelectedVersion property.";

        private const string SupportedVersionsTls13Error = "SupportedVersions extension - expected TLS 1.3 version.";

        /// <summary>
        /// This text is meant for a second HelloRetryRequest arriving on the same connection.
        /// </summary>
        private const string HelloRetryRequestDuplicateError = "HelloRetryRequest message - received HelloRetryRequestMessage, but one was already processed.";

        private const string CookieCountError = "Cookie extension - invalid number of extensions (expected max 1).";

        private const string KeyShareUnexpectedEntryError = "KeyShare extension - unexpected KeyShareEntry. KeyShareClientHello extension does not allow server entry.";

        private const string KeyShareCountError = "KeyShare extension - invalid number of extensions (expected 1).";

        private const string PresharedKeyCountError = "PresharedKey extension - invalid number of extensions (expected 1).";

        private const string KeyShareGroupMismatchError = "KeyShare extension - KeyShareHelloRetryRequest.SelectedGroup != KeyShareServerHello.ServerShare.Group.";

        private const string CompressionMethodError = "ServerHello message - unexpected LegacyCompressionMethod value.";

        private const string CipherSuiteError = "ServerHello message - unexpected CipherSuite value. ClientHello does not allow cipher suite.";

        private const string DowngradeFlagError = "ServerHello message - found old TLS version flag in the Random value.";

        private const string SessionIdEchoError = "ServerHello message - unexpected LegacySessionIdEcho value. ClientHello has different LegacySessionId value.";

        private const string AlpnNotAllowedError = "AppLayerProtocolNegotiation extension is not allowed in ServerHello message.";

        private const string PresharedKeyNotAllowedError = "PresharedKey extension is not allowed in ServerHello message.";

        /// <summary>
        /// The next three texts cover the pre-shared key path: the server's selected identity
        /// index, the hash algorithm of its cipher suite, and whether a key share may be present
        /// under the modes the ClientHello offered.
        /// </summary>
        private const string SelectedIdentityOutOfRangeError = "PresharedKeyExtension.SelectedIdentity out of range.";

        private const string PskHashMismatchError = "Server hash algorithm in cipher suite does not match PSK ticket hash algorithm.";

        private const string PskDheKeNotAllowedError = "ClientHello does not allow PskDHeKe in the PskKeyExchangeModesExtension, but ServerHello contains KeyServerShare extension.";

        private const string PskKeNotAllowedError = "ClientHello does not allow Psk(only)ke in the PskKeyExchangeModesExtension, but ServerHello does not contain KeyServerShare extension.";

        private readonly ddeie binderEntryService;

        private readonly tdyfz tlsConnectionInfo;

        private readonly ixqqp hashServiceProvider;

        private readonly wmsrb keyScheduleService;

        private readonly xehnv keyPairGenerator;

        /// <summary>
        /// The base call takes the serializer before the previous state, while this constructor's
        /// parameter list has them the other way round.
        /// </summary>
        public xhiff(gfdwd handshakeConnectionStateFactory, ntgmo previousState, jwntb handshakeSerializer, xehnv privatePublicKeyPairGenerator, ixqqp hashServiceProvider, wmsrb keyScheduleService, ddeie binderEntryService, tdyfz tlsConnectionInfo) : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, thoeu.votql)
        {
            // The expression yields 0 only for null, so this is a plain null test; the exception
            // names the parameter.
            if ((privatePublicKeyPairGenerator == null ? 0 : 1) == 0)
            {
                throw new ArgumentNullException("privatePublicKeyPairGenerator");
            }

            if ((hashServiceProvider == null ? 0 : 1) == 0)
            {
                throw new ArgumentNullException("hashServiceProvider");
            }

            if ((binderEntryService == null ? 0 : 1) == 0)
            {
                throw new ArgumentNullException("binderEntryService");
            }

            if ((tlsConnectionInfo == null ? 0 : 1) == 0)
            {
                throw new ArgumentNullException("tlsConnectionInfo");
            }

            // These assignments run only after every null test above has passed.
            this.keyPairGenerator = privatePublicKeyPairGenerator;
            this.hashServiceProvider = hashServiceProvider;
            this.keyScheduleService = keyScheduleService;
            this.binderEntryService = binderEntryService;
            this.tlsConnectionInfo = tlsConnectionInfo;
        }
    }
}
