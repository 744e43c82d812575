/*
 * Defines the error texts for checks that a TLS 1.3 ServerHello or HelloRetryRequest matches the
 * ClientHello sent earlier, and builds a handshake state that holds the services for that work.
 * The constructor passes the factory, serializer and previous state to the base class together
 * with waucl.eluvo, checks most of the services for null, then stores them in readonly fields.
 */
using System;

namespace mwksu
{
    partial class olkaq : rarvd
    {
        /// <summary>
        /// Count rules in these texts: SupportedVersions, KeyShare and PresharedKey must appear
        /// exactly once, and Cookie at most once.
        /// </summary>
        const string ewlhk = "SupportedVersions extension - invalid number of extensions (expected 1).";
        const string qlwkj = "SupportedVersions extension - SupportedVersions does not have valid SelectedVersion property.";
        const string vmypc = "SupportedVersions extension - expected TLS 1.3 version.";
        const string mwqkd = "HelloRetryRequest message - received HelloRetryRequestMessage, but one was already processed.";
        const string zuazx = "Cookie extension - invalid number of extensions (expected max 1).";
        const string euqiu = "KeyShare extension - unexpected KeyShareEntry. KeyShareClientHello extension does not allow server entry.";
        const string entog = "KeyShare extension - invalid number of extensions (expected 1).";
        const string ujhgi = "PresharedKey extension - invalid number of extensions (expected 1).";
        const string sljbi = "KeyShare extension - KeyShareHelloRetryRequest.SelectedGroup != KeyShareServerHello.ServerShare.Group.";
        const string lqfja = "ServerHello message - unexpected LegacyCompressionMethod value.";
        const string sznlr = "ServerHello message - unexpected CipherSuite value. ClientHello does not allow cipher suite.";
        /// <summary>
        /// This refers to the TLS 1.3 downgrade marker, which a server writes into its Random when
        /// it negotiates an older version.
        /// </summary>
        const string kvlkg = "ServerHello message - found old TLS version flag in the Random value.";
        /// <summary>
        /// The server must echo the LegacySessionId from the ClientHello unchanged.
        /// </summary>
        const string wvoqe = "ServerHello message - unexpected LegacySessionIdEcho value. ClientHello has different LegacySessionId value.";
        const string htkii = "AppLayerProtocolNegotiation extension is not allowed in ServerHello message.";
        const string dojbk = "PresharedKey extension is not allowed in ServerHello message.";
        /// <summary>
        /// The selected identity is an index into the PSK identities offered, so it must fall
        /// within their count.
        /// </summary>
        const string okyrm = "PresharedKeyExtension.SelectedIdentity out of range.";
        const string opghb = "Server hash algorithm in cipher suite does not match PSK ticket hash algorithm.";
        /// <summary>
        /// These two texts reflect a rule of the PSK modes: psk_dhe_ke comes with a server key
        /// share, while psk_ke comes without one.
        /// </summary>
        const string fzhxw = "ClientHello does not allow PskDHeKe in the PskKeyExchangeModesExtension, but ServerHello contains KeyServerShare extension.";
        const string yxxam = "ClientHello does not allow Psk(only)ke in the PskKeyExchangeModesExtension, but ServerHello does not contain KeyServerShare extension.";

        /// <summary>
        /// These fields are assigned only in the constructor and cannot change afterwards.
        /// </summary>
        readonly jmwyl wxtxa;
        readonly avtvp sfwbw;
        readonly tqjep dpmbc;
        readonly vdyaf zwuxr;
        readonly suyme gpgpy;
        public olkaq(qbbco handshakeConnectionStateFactory, rarvd previousState, xwpgk handshakeSerializer, suyme privatePublicKeyPairGenerator, tqjep hashServiceProvider, vdyaf keyScheduleService, jmwyl binderEntryService, avtvp tlsConnectionInfo)
            : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, waucl.eluvo)
        {
            // The null checks run before any field is assigned, so a failing argument stops
            // construction before anything is stored.
            if (privatePublicKeyPairGenerator == null)
                throw new ArgumentNullException(nameof(privatePublicKeyPairGenerator));

            if (hashServiceProvider == null)
                throw new ArgumentNullException(nameof(hashServiceProvider));

            if (binderEntryService == null)
                throw new ArgumentNullException(nameof(binderEntryService));

            if (tlsConnectionInfo == null)
                throw new ArgumentNullException(nameof(tlsConnectionInfo));

            this.gpgpy = privatePublicKeyPairGenerator;
            this.dpmbc = hashServiceProvider;
            this.zwuxr = keyScheduleService;
            this.wxtxa = binderEntryService;
            this.sfwbw = tlsConnectionInfo;
        }
    }
}
