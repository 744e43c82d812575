/*
 * Defines the client handshake state that waits for the server's reply to ClientHello. The
 * constructor passes the state factory, message serializer and previous state to the base class
 * and tags the state as HandshakeState.ClientWaitForServerHello. It then keeps the key-pair
 * generator, hash provider, key schedule, PSK binder service and connection info in readonly
 * fields. The constant strings are error texts for the RFC 8446 checks on ServerHello and
 * HelloRetryRequest.
 */
using System;
using Rebex.Net.Tls13.AlgorithmsImplementation.Common;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.CryptoServices.HkdfLabelDescriptors;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Net.Tls13.CryptoServices.KeySchedule.Structures;
using Rebex.Net.Tls13.CryptoServices.PresharedKey;
using Rebex.Net.Tls13.CryptoServices.PresharedKey.Structures;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.ParameterValidators;
using Rebex.Net.Tls13.HandshakeProtocol.MessageTypes;
using Rebex.Net.Tls13.HandshakeProtocol.MessageTypes.Extensions.SupportedVersions;
using Rebex.Net.Tls13.HandshakeProtocol.Processors;
using Rebex.Net.Tls13.TlsCipherSuites;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Client
{
    /// <summary>
    /// Handshake connection state.
    /// RFC 8446.
    /// </summary>
    internal partial class ClientWaitForServerHelloState : HandshakeConnectionStateBase
    {
        /// <summary>
        /// Texts for the supported_versions rule: under RFC 8446 a TLS 1.3 ServerHello carries
        /// exactly one such extension, and its selected version must be TLS 1.3.
        /// </summary>
        private const string SUPPORTED_VERSION_INVALID_INSTANCE_COUNT_ERROR = "SupportedVersions extension - invalid number of extensions (expected 1).";
        private const string SUPPORTED_VERSION_SELECTED_VERSION_ERROR = "SupportedVersions extension - SupportedVersions does not have valid SelectedVersion property.";
        private const string SUPPORTED_VERSION_TLS13_VERSION_ERROR = "SupportedVersions extension - expected TLS 1.3 version.";

        /// <summary>
        /// RFC 8446 allows at most one HelloRetryRequest in a handshake, so this text reports a
        /// second one.
        /// </summary>
        private const string HELLO_RETRY_REQUEST_INVALID_INSTANCE_COUNT_ERROR = "HelloRetryRequest message - received HelloRetryRequestMessage, but one was already processed.";

        /// <summary>
        /// Key share texts cover three cases: an entry in ClientHello form, a count other than one,
        /// and a ServerHello group that differs from the group a HelloRetryRequest selected.
        /// </summary>
        private const string KEY_SHARE_UNEXPECTED_ENTRY_ERROR = "KeyShare extension - unexpected KeyShareEntry. KeyShareClientHello extension does not allow server entry.";
        private const string KEY_SHARE_INSTANCE_COUNT_ERROR = "KeyShare extension - invalid number of extensions (expected 1).";
        private const string KEY_SHARE_HELLO_RETRY_REQUEST_SERVER_HELLO_MISMATCH_ERROR = "KeyShare extension - KeyShareHelloRetryRequest.SelectedGroup != KeyShareServerHello.ServerShare.Group.";

        /// <summary>
        /// RFC 8446 fixes the legacy compression method in ServerHello at the null method.
        /// </summary>
        private const string SERVER_HELLO_COMPRESSION_VALUE_ERROR = "ServerHello message - unexpected LegacyCompressionMethod value.";
        private const string SERVER_HELLO_UNEXPECTED_CIPHER_SUITE_ERROR = "ServerHello message - unexpected CipherSuite value. ClientHello does not allow cipher suite.";
        /// <summary>
        /// Under RFC 8446, a server that negotiates an older TLS version writes a downgrade marker
        /// into the end of its random. This text reports finding that marker in a ServerHello.
        /// </summary>
        private const string SERVER_HELLO_OLD_TLS_FLAG_ERROR = "ServerHello message - found old TLS version flag in the Random value.";
        /// <summary>
        /// The server must echo the legacy session id that the client sent in ClientHello byte for
        /// byte.
        /// </summary>
        private const string SERVER_HELLO_UNEXPECTED_LEGACY_SESSION_ID_ECHO_ERROR = "ServerHello message - unexpected LegacySessionIdEcho value. ClientHello has different LegacySessionId value.";

        /// <summary>
        /// Texts reporting an ALPN or PresharedKey extension found in ServerHello.
        /// </summary>
        private const string UNEXPECTED_EXTENSION_ALPN_ERROR = "AppLayerProtocolNegotiation extension is not allowed in ServerHello message.";
        private const string UNEXPECTED_EXTENSION_PRESHARED_KEY_ERROR = "PresharedKey extension is not allowed in ServerHello message.";

        /// <summary>
        /// The selected identity is an index into the PSK identities the client offered. The hash
        /// of the chosen PSK must equal the hash of the server's cipher suite.
        /// </summary>
        private const string PRESHAREDKEY_EXTENSION_SELECTED_IDENTITY_OUT_OF_RANGE_ERROR = "PresharedKeyExtension.SelectedIdentity out of range.";
        private const string SERVER_HASH_ALGORITHM_DOES_NOT_MATCH_PSK_HASH_ALGORITHM_ERROR = "Server hash algorithm in cipher suite does not match PSK ticket hash algorithm.";

        /// <summary>
        /// Texts that tie the PSK key exchange modes the client offered to whether ServerHello
        /// carries a key share.
        /// </summary>
        private const string SERVER_CLIENT_PSKH_DHE_KE_KEY_SHARE_MISMATCH_ERROR = "ClientHello does not allow PskDHeKe in the PskKeyExchangeModesExtension, but ServerHello contains KeyServerShare extension.";
        private const string SERVER_CLIENT_PSK_KE_KEY_SHARE_MISSING_ERROR = "ClientHello does not allow Psk(only)ke in the PskKeyExchangeModesExtension, but ServerHello does not contain KeyServerShare extension.";
        private const string INVALID_SERVER_KEY_SHARE_ERROR = "KeyShare extension - invalid server key share (public key).";

        /// <summary>
        /// Set once in the constructor and never reassigned, since they are readonly.
        /// </summary>
        private readonly Net.Tls13.CryptoServices.PresharedKey.IPskBinderEntryService _binderEntryService;
        private readonly Tls13.ITlsConnectionInfo _tlsConnectionInfo;
        private readonly IHashServiceProvider _hashServiceProvider;
        private readonly IKeyScheduleService _keyScheduleService;
        private readonly IPrivatePublicKeyPairGenerator _privatePublicKeyPairGenerator;

        public ClientWaitForServerHelloState(
            IHandshakeConnectionStateFactory handshakeConnectionStateFactory,
            HandshakeConnectionStateBase previousState,
            IHandshakeMessageSerializer handshakeSerializer,
            IPrivatePublicKeyPairGenerator privatePublicKeyPairGenerator,
            IHashServiceProvider hashServiceProvider,
            IKeyScheduleService keyScheduleService,
            Net.Tls13.CryptoServices.PresharedKey.IPskBinderEntryService binderEntryService,
            Tls13.ITlsConnectionInfo tlsConnectionInfo) : 
            base(handshakeConnectionStateFactory, handshakeSerializer, previousState, HandshakeState.ClientWaitForServerHello)
        {
            // Each of these arguments must be non-null. A null one throws ArgumentNullException
            // with the parameter name before any field of this class is assigned.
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

            // Assignment runs only after the checks above have passed.
            _privatePublicKeyPairGenerator = privatePublicKeyPairGenerator;
            _hashServiceProvider = hashServiceProvider;
            _keyScheduleService = keyScheduleService;
            _binderEntryService = binderEntryService;
            _tlsConnectionInfo = tlsConnectionInfo;
        }
    }
}
