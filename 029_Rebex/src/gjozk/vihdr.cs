/*
 * Sets up a handshake state that is built from the previous state and a shared serializer, and
 * keeps the services it is given in read-only fields. The constants are error texts for rejecting
 * a ServerHello or HelloRetryRequest whose extensions, cipher suite, session ID echo or random
 * value disagree with what the ClientHello offered.
 */
using System;

namespace gjozk
{
    internal partial class vihdr:uccwf
    {
        /// <summary>
        /// Fixed at construction and never reassigned, so every later step of this state uses the
        /// same collaborator instances.
        /// </summary>
        readonly mjjlw ynkgt;
        readonly mruwz vlewb;

        readonly jtyjv efawl;
        readonly nxrhc utqdq;

        readonly tbctt jaftf;

        /// <summary>
        /// Texts for a SupportedVersions extension that is not present exactly once, has no
        /// selected version, or selects something other than TLS 1.3.
        /// </summary>
        const string rdlij = "SupportedVersions extension - invalid number of extensions (expected 1).";
        const string qolbv = "SupportedVersions extension - SupportedVersions does not have valid SelectedVersion property.";
        const string qoqjo = "SupportedVersions extension - expected TLS 1.3 version.";

        /// <summary>
        /// Text for a second HelloRetryRequest, since only one may be processed per handshake.
        /// </summary>
        const string prrko = "HelloRetryRequest message - received HelloRetryRequestMessage, but one was already processed.";

        const string yofbt = "Cookie extension - invalid number of extensions (expected max 1).";

        /// <summary>
        /// Key share texts cover a client-style entry sent by the server, a count other than one,
        /// and a retry group that differs from the group the server finally chose.
        /// </summary>
        const string byhpf = "KeyShare extension - unexpected KeyShareEntry. KeyShareClientHello extension does not allow server entry.";
        const string jwuko = "KeyShare extension - invalid number of extensions (expected 1).";
        const string vkgwu = "PresharedKey extension - invalid number of extensions (expected 1).";
        const string yzdgv = "KeyShare extension - KeyShareHelloRetryRequest.SelectedGroup != KeyShareServerHello.ServerShare.Group.";

        const string wecob = "ServerHello message - unexpected LegacyCompressionMethod value.";
        const string hsnsy = "ServerHello message - unexpected CipherSuite value. ClientHello does not allow cipher suite.";
        const string smxwi = "ServerHello message - found old TLS version flag in the Random value.";

        const string necth = "ServerHello message - unexpected LegacySessionIdEcho value. ClientHello has different LegacySessionId value.";

        const string swklq = "AppLayerProtocolNegotiation extension is not allowed in ServerHello message.";
        const string hbiux = "PresharedKey extension is not allowed in ServerHello message.";
        const string eqwlh = "PresharedKeyExtension.SelectedIdentity out of range.";
        const string zpjnd = "Server hash algorithm in cipher suite does not match PSK ticket hash algorithm.";

        /// <summary>
        /// These two texts tie the PSK key exchange modes offered in ClientHello to whether
        /// ServerHello carries a key share.
        /// </summary>
        const string ddvvj = "ClientHello does not allow PskDHeKe in the PskKeyExchangeModesExtension, but ServerHello contains KeyServerShare extension.";
        const string sohvb = "ClientHello does not allow Psk(only)ke in the PskKeyExchangeModesExtension, but ServerHello does not contain KeyServerShare extension.";

        /// <summary>
        /// The base call passes the serializer before previousState, which is a different order
        /// from this constructor's own parameters. It also passes the fixed swuqp.cpisp value.
        /// </summary>
        public vihdr(pvyqm handshakeConnectionStateFactory, uccwf previousState, ncuvr handshakeSerializer, tbctt privatePublicKeyPairGenerator, jtyjv hashServiceProvider, nxrhc keyScheduleService,
            mjjlw binderEntryService, mruwz tlsConnectionInfo) :base(handshakeConnectionStateFactory, handshakeSerializer, previousState, swuqp.cpisp)
        {
            // Each guard throws ArgumentNullException naming the offending parameter, before any
            // field is assigned.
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

            jaftf = privatePublicKeyPairGenerator;
            efawl = hashServiceProvider;
            utqdq = keyScheduleService;
            ynkgt = binderEntryService;
            vlewb = tlsConnectionInfo;
        }
    }
}
