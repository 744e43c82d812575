/*
 * Runs the TLS handshake for either end of a connection, turning each received handshake message
 * into replies, key material and negotiated state. akjdj parses the incoming bytes and passes them
 * to ProcessClientMessage when this end is the server, or to ProcessServerMessage when it is the
 * client; ugcng starts a handshake or a renegotiation by sending the first flight. Both ends keep
 * one running transcript of handshake bytes. AppendToTranscript feeds it with received messages
 * and SendMessage with sent ones, and it drives the Finished verify data, CertificateVerify
 * signatures and the extended master secret. On the client most server messages are only stored,
 * and the whole second flight is built when ServerHelloDone arrives. clientFinished,
 * serverFinished, negotiated and the renegotiation flags outlive each handshake so that the next
 * renegotiation can be checked against them.
 */
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net.Security;
using System.Runtime.Versioning;
using System.Security.Authentication;
using System.Security.Authentication.ExtendedProtection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace przdo {
    /// <summary>
    /// TLS handshake for both the client and the server end of a connection.
    /// </summary>
    internal class eznec : qmrte, pxbco {
        private const string TypeName = "TlsHandshakeSync";
        /// <summary>
        /// Used for debug events (cbbcd for received bytes, wzxtv for sent messages, dlzpt for
        /// state changes), and its pzcta is passed to certificate validation and to
        /// client-certificate selection.
        /// </summary>
        private kmuyi channel;
        /// <summary>
        /// Raw bytes of the current handshake's messages. It leaves out HelloRequest, leaves out a
        /// received Finished until that Finished has been checked, and leaves out sent wejnm
        /// messages. It is recreated when a handshake starts and set to null once the Finished
        /// exchange is done.
        /// </summary>
        private MemoryStream transcript;
        /// <summary>
        /// Key schedule for the current handshake, built anew after ClientKeyExchange or on a
        /// resumed hello. xpqsg holds the master secret that goes into sessions, flqgd and mbgdb
        /// are handed to rrqyy and sjjdy, and bkkjk computes Finished verify data over the
        /// transcript.
        /// </summary>
        private lizpt keys;
        /// <summary>
        /// True while the current handshake continues a cached session. It makes the server send
        /// its Finished straight after ServerHello, and makes the client answer the server's
        /// Finished with its own.
        /// </summary>
        private bool resuming;
        // session
        private uurjx session;
        /// <summary>
        /// Becomes true only after a Finished has been verified. While it is true, a new hello
        /// counts as a renegotiation, juakh exposes the cipher, and the renegotiation-info and
        /// extended-master-secret checks refuse any downgrade.
        /// </summary>
        private bool negotiated;
        /// <summary>
        /// useExtendedMasterSecret says whether this end offers or accepts the extension; it comes
        /// from yvdvo.epito() on the first handshake or from a cached session. extendedMasterSecret
        /// says whether the current master secret was actually derived with it.
        /// </summary>
        private bool useExtendedMasterSecret;
        private bool extendedMasterSecret;
        // renegotiation handshake validation
        private bool useRenegotiationInfo;
        private bool peerSupportsRenegotiationInfo;
        /// <summary>
        /// Verify data of the latest completed handshake. It is kept after the transcript is
        /// dropped because CheckRenegotiationInfo and yiing.wnjlq bind the next renegotiation to
        /// it. Both values are null until a first handshake sets them.
        /// </summary>
        private byte[] clientFinished; // client finished
        private byte[] serverFinished; // server finished
        /// <summary>
        /// Verify data of the first Finished message of a client handshake: the client's own in a
        /// full handshake, the server's when resuming. The server side never sets it.
        /// </summary>
        private byte[] channelBinding;
        // messages
        private naqzj clientHello;
        private cxzgx serverHello;
        private oclel serverCertificates;
        private iaqjg serverKeyExchange;
        private xafff certificateRequest;
        private vdgpo serverHelloDone;
        private oclel clientCertificates;
        /// <summary>
        /// Set on the server when the client's Certificate carries a public key, and cleared once
        /// its CertificateVerify has been checked. A Finished received while it is still set is
        /// rejected.
        /// </summary>
        private bool clientVerifyPending;
        private uqepg clientKeyExchange;
        // crypto
        private ArrayView<byte> signatureAlgorithms;
        /// <summary>
        /// Temporary key the server generates for its ServerKeyExchange (RSA, ECDH or DH). It is
        /// disposed once the ClientKeyExchange has been processed.
        /// </summary>
        private ltfaq serverKey;
        private thhxc cipher;
        // certificates
        private string negotiatedProtocol;
        /// <summary>
        /// Name sent in the ClientHello (unless tuagy.dewhu is set) and used when validating the
        /// server chain.
        /// </summary>
        private string serverName;
        /// <summary>
        /// Stored from a CertificateStatus message and passed with the chain to yiing.ldted before
        /// validation.
        /// </summary>
        private nefrf certificateStatus;
        /// <summary>
        /// Session identifier from the ServerHello, the same key under which sessions are stored in
        /// the cache.
        /// </summary>
        public byte[] gnxub {
            get { return serverHello.xtbkg; }
        }
        /// <summary>
        /// Null until a cipher is chosen and the ServerHello carries a non-empty session id; after
        /// that, the string uurjx.ebndm makes from that id.
        /// </summary>
        public string nqiwg {
            get {
                if ((cipher == null) || (serverHello == null)) { return null; }
                if (serverHello.xtbkg.Length == 0) { return null; }
                return uurjx.ebndm(serverHello.xtbkg);
            }
        }
        /// <summary>
        /// Builds the session object on first use from the session id, the master secret in
        /// keys.xpqsg, both certificate chains and the extended-master-secret flag, and returns the
        /// same instance on later calls. After a resumed handshake, session already holds the
        /// cached object, so that object is returned.
        /// </summary>
        public uurjx lcmhc() {
            if ((cipher == null) || (serverHello == null)) { return null; }
            if (serverHello.xtbkg.Length == 0) { return null; }
            if (session == null) { session = new uurjx(serverHello.xtbkg, keys.xpqsg, serverCertificates, clientCertificates, extendedMasterSecret); }
            return session;
        }
        public byte[] knnbt {
            get { return channelBinding; }
        }
        /// <summary>
        /// Returns the cipher only once a handshake has completed, so callers never see a cipher
        /// whose Finished exchange has not been verified.
        /// </summary>
        public thhxc juakh {
            get { return (!negotiated) ? null : cipher; }
        }
        public string ikbva {
            get { return negotiatedProtocol; }
        }
        public oclel cnbhr {
            get { return serverCertificates; }
        }
        public oclel mwgbo {
            get { return clientCertificates; }
        }

        /// <summary>
        /// A name in settings.rodjx takes precedence over the hostName argument for serverName.
        /// channel is kept for debug events and certificate callbacks.
        /// </summary>
        public eznec(kmuyi channel, lhgvg transport, pkoeo settings, string hostName) : base(channel, transport, settings) {
            this.channel = channel;
            this.serverName = settings.rodjx ?? hostName;
        }

        #region Cert/key sanity
        /// <summary>
        /// Validates a peer chain. It logs the first certificate, attaches certificateStatus
        /// through yiing.ldted, and asks yvdvo.mrjsm.skwdi for a result. The server passes a null
        /// host name for client chains.
        /// </summary>
        private void ValidateCertificateChain(string hostName, string side, oclel chain) {
            waaeh result;
            try {
                if (chain.rhjxh > 0) {
                    dbsro(jvmqm.xlbfe, global::gp.he(50067), new object[] { side, chain[0].gpzmn() });
                }
                yiing.ldted(chain, certificateStatus);
                result = yvdvo.mrjsm.skwdi(channel.pzcta, hostName, chain);
            } catch (Exception ex) {
                dbsro(jvmqm.xlbfe, global::gp.he(50126), new object[] { ex });
                throw new rgezs(global::gp.he(49963), ex);
            }
            dbsro(jvmqm.xlbfe, global::gp.he(49946), new object[] { result });
            // Zero from skwdi means the chain is accepted. Any other result becomes an rgezs whose
            // text nmqlw builds from the result, the side, the chain and the host, and whose kind
            // depends on serverHello.oofyx, so serverHello must already be set.
            if (result != 0) {
                string details = nmqlw.nzrwg(result, side, chain, hostName);
                throw new rgezs(nmqlw.qucvc(result, (gmdab)serverHello.oofyx), details);
            }
        }
        #endregion

        #region Handshake message processing
        /// <summary>
        /// Entry point for each complete handshake message. uzhry.vzxgq parses it using ulbeg and
        /// the current cipher, and an unparsable message ends the handshake with UnexpectedMessage.
        /// The role in yvdvo.itxch picks the handler: a client processes server messages and a
        /// server processes client messages.
        /// </summary>
        protected override void akjdj(byte[] buffer, int offset, int count) {
            uzhry message = uzhry.vzxgq(buffer, offset, count, ulbeg, cipher);
            if (message == null) {
                throw new rgezs(qgxwh.UnexpectedMessage, global::gp.he(50944));
            }
            if (yvdvo.itxch == Rebex.Net.TlsConnectionEnd.Client) {
                ProcessServerMessage(buffer, offset, count, message);
            } else {
                ProcessClientMessage(buffer, offset, count, message);
            }
        }

        /// <summary>
        /// Server-side handler. A first switch maintains the transcript and a second acts on the
        /// message. Every case except Finished returns or throws, so iogsf runs only after a client
        /// Finished has been verified, and every failure surfaces as an rgezs.
        /// </summary>
        private void ProcessClientMessage(byte[] buffer, int offset, int count, uzhry message) {
            byte[] verifiedTranscript = null;
            // hwgxj is passed by reference to vpnru.yyptf with the message and the role before any
            // message-specific work. SendMessage does the matching step for outgoing messages
            // through vpnru.ccvlg.
            vpnru.yyptf(ref hwgxj, message, yvdvo.itxch);
            switch (message.vrxds) {
                case HandshakeType.CertificateVerify: {
                        // CertificateVerify signs the handshake up to but not including itself, so
                        // the transcript is copied before this message is appended. The copy is
                        // used in the CertificateVerify case below.
                        verifiedTranscript = transcript.ToArray();
                        this.AppendToTranscript(buffer, offset, count);
                        break;
                    }
                case HandshakeType.ClientHello: {
                        // A ClientHello starts a new transcript, on the first handshake and on
                        // every renegotiation alike.
                        this.transcript = new MemoryStream();
                        this.AppendToTranscript(buffer, offset, count);
                        break;
                    }
                // HelloRequest never enters the transcript. A received Finished is appended later,
                // only where needed, because its own verify data covers only the messages before
                // it.
                case HandshakeType.HelloRequest:
                case HandshakeType.Finished: {
                        break;
                    }
                default: {
                        this.AppendToTranscript(buffer, offset, count);
                        break;
                    }
            }
            switch (message.vrxds) {
                case HandshakeType.HelloRequest: {
                        // A server receiving HelloRequest only reports it.
                        channel.cbbcd(Rebex.Net.TlsDebugEventType.HelloRequest, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);
                        return;
                    }
                case HandshakeType.ClientHello: {
                        if (!yvdvo.nlfkp) {
                            channel.cbbcd(Rebex.Net.TlsDebugEventType.ClientHello, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);
                        }
                        // A ClientHello after a completed handshake is a renegotiation. It is
                        // refused with jhamc(1, 100, true), the values TLS uses for a
                        // warning-level no_renegotiation alert, in three cases: tuagy.tnumy is
                        // set; tuagy.cgqvm is clear and xvneb is false; or tuagy.zysow is set and
                        // the client never sent renegotiation info.
                        if (negotiated) {
                            if ((yvdvo.yfhae & tuagy.tnumy) != 0) {
                                jhamc(1, 100, true);
                                return;
                            }
                            if ((((yvdvo.yfhae & tuagy.cgqvm) == 0) && (!xvneb)) || (((yvdvo.yfhae & tuagy.zysow) != 0) && (!peerSupportsRenegotiationInfo))) {
                                jhamc(1, 100, true);
                                return;
                            }
                        }
                        clientHello = (naqzj)message;
                        vgexg cache;
                        // Per-handshake server state is reset here, so a renegotiating ClientHello
                        // inherits neither a previous session nor a pending CertificateVerify.
                        cache = yvdvo.qmvtr();
                        byte[] sessionId = null;
                        session = null;
                        resuming = false;
                        clientVerifyPending = false;

                        #region Resume previous session, create server hello
                        // Resumption is tried only when a cache exists and the client offered a
                        // non-empty session id that the cache still returns. The cached session
                        // also decides whether the extended master secret must be used.
                        if ((cache != null) && (clientHello.piqzr.Length != 0)) {
                            uurjx cached = cache.uyyrf(clientHello.piqzr);
                            if (cached != null) {
                                // can resume cached session
                                session = cached;
                                resuming = true;
                                extendedMasterSecret = cached.fsamh;
                                useExtendedMasterSecret = extendedMasterSecret;
                                sessionId = session.bevgg;
                                channel.dlzpt(Rebex.Net.TlsDebugEventType.ResumingCachedSession, jhofo.ubgif, colsb.qgxsj);
                            }
                        }

                        // A fresh 32-byte random id is registered in the cache with a null value.
                        // The finished session is stored under the same id once the client's
                        // Finished verifies.
                        if (sessionId == null) {
                            // not resuming
                            sessionId = nlgdm.gpdqm(32);
                            if (cache != null) {
                                cache.zriyx(sessionId, null);
                            }
                        }

                        snwfy extensions;
                        extensions = new snwfy();

                        // CheckRenegotiationInfo may throw or mark the peer as supporting the
                        // extension. The reply extension gets the previous clientFinished and
                        // serverFinished, which are still null on the first handshake.
                        if (useRenegotiationInfo) {
                            CheckRenegotiationInfo(TlsConnectionEnd.Server);
                            if (peerSupportsRenegotiationInfo) {
                                // send new server verify data
                                yiing.wnjlq(extensions, this.clientFinished, this.serverFinished);
                            }
                        }
                        // The extended master secret is considered only for client versions 769
                        // (0x0301) and above. CheckExtendedMasterSecret may switch it on, or throw
                        // when a resumed session and the ClientHello disagree about it.
                        if ((useExtendedMasterSecret) && (clientHello.wdybh >= 769)) {
                            CheckExtendedMasterSecret(TlsConnectionEnd.Server, resuming);
                            if (extendedMasterSecret) {
                                yiing.ssxpb(extensions);
                            }
                        }

                        // set cipher suites
                        string suites;
                        // The client's suites and application protocols are matched against this
                        // end's settings and yvdvo.irrac. The selection is handed back to yvdvo
                        // through kavee and yyfhw, and its finwj becomes the negotiated
                        // application protocol.
                        suites = clientHello.ojzab();
                        vtjyj<string> protocols;
                        protocols = clientHello.tzomx();
                        lqldb selection;
                        selection = new lqldb(suites, protocols, (ArrayView<oclel>)yvdvo.irrac, true);
                        yvdvo.kavee(selection);
                        yvdvo.yyfhw(selection.vbbdn);
                        negotiatedProtocol = selection.finwj;

                        yiing.vbshr(extensions, this.negotiatedProtocol);

                        oclel certificates;
                        // cxzgx fixes the version and cipher from the selection and outputs the
                        // certificate chain to use with that cipher; dlgkk then records the chosen
                        // version.
                        serverHello = new cxzgx(yvdvo, selection, clientHello, sessionId, extensions.xneiw(), out cipher, out certificates);

                        this.dlgkk = serverHello.oofyx;

                        // The signature_algorithms list exists only from version 0x0303 (TLS 1.2),
                        // so older versions pass on an empty list.
                        if (this.dlgkk >= 0x0303) {
                            signatureAlgorithms = clientHello.vozez();
                        } else {
                            signatureAlgorithms = ArrayView<byte>.Empty;
                        }
                        this.SendMessage(serverHello);
                        channel.wzxtv(Rebex.Net.TlsDebugEventType.ServerHello, jhofo.njair, colsb.nfgtd, serverHello);
                        this.puxhq();
                        #endregion

                        #region Successfully resuming?
                        // Abbreviated handshake. The master secret comes from the cached session,
                        // keys are derived at once, and the server sends ChangeCipherSpec and its
                        // Finished over ClientHello plus ServerHello. The client's Finished is
                        // then checked in the Finished case without any further reply.
                        if (resuming) {
                            serverCertificates = session.ynutz;
                            clientCertificates = session.jhlao;

                            this.keys = new lizpt(this.cipher, TlsConnectionEnd.Server, clientHello.krtyf, serverHello.yxbep);
                            this.keys.xpqsg = session.gqryn;
                            this.keys.ijoxa();
                            this.rrqyy = this.keys.flqgd;
                            this.sjjdy = this.keys.mbgdb;

                            hilnq changeCipherSpec;
                            changeCipherSpec = hilnq.zzvvx;
                            this.SendMessage(changeCipherSpec);
                            channel.wzxtv(Rebex.Net.TlsDebugEventType.ChangeCipherSpec, jhofo.njair, colsb.nfgtd, changeCipherSpec);
                            this.puxhq();

                            // serverFinished is kept for the renegotiation-info check of any later
                            // renegotiation.
                            this.serverFinished = this.keys.bkkjk(transcript, Rebex.Net.TlsConnectionEnd.Server);
                            apbaq finished;
                            finished = new apbaq(this.serverFinished);
                            channel.wzxtv(Rebex.Net.TlsDebugEventType.Finished, jhofo.njair, colsb.nfgtd, finished);
                            this.SendMessage(finished);
                            this.puxhq();

                        } else {
                            #region Not resuming, send certificate, key exchange, certificate request
                            hwufu keyExchange;
                            keyExchange = cipher.zzngt;
                            // Suites whose key exchange is hwufu.gferr run without a server
                            // certificate. No Certificate is sent here, the ServerKeyExchange
                            // below goes unsigned, and a client that receives a Certificate for
                            // such a suite rejects it.
                            if (keyExchange != hwufu.gferr) {
                                serverCertificates = certificates;
                                orklf certificateMessage;
                                certificateMessage = new orklf(certificates, yvdvo);
                                this.SendMessage(certificateMessage);
                                channel.wzxtv(Rebex.Net.TlsDebugEventType.Certificate, jhofo.njair, colsb.nfgtd, certificateMessage);
                                this.puxhq();
                            }

                            serverKey = null;
                            // With RSA key exchange a ServerKeyExchange is built only when
                            // cipher.gsdsc is set and the certificate key is longer than
                            // cipher.bwyon bits; for example, a 2048-bit certificate key against a
                            // 512-bit limit. A temporary RSA key from yvdvo.wgexs is then signed
                            // with the certificate. Otherwise the client encrypts to the
                            // certificate key.
                            if (keyExchange == hwufu.dxlgn) {
                                // RSA
                                if ((cipher.gsdsc) && (certificates[0].gbeoe() > cipher.bwyon)) {
                                    serverKey = new ltfaq();
                                    serverKey.fxqeb(yvdvo.wgexs);
                                    RSAParameters rsap;
                                    rsap = serverKey.fkiib().obmsl();
                                    serverKeyExchange = new iaqjg(certificates[0], rsap, clientHello.krtyf, serverHello.yxbep, ulbeg);
                                }
                            } else if ((keyExchange == hwufu.xbeaj) || (keyExchange == hwufu.erwro)) {
                                // ECC
                                ttpmd? curveValue;
                                // The curve chosen while building the ServerHello is required, and
                                // a value of 0 aborts with HandshakeFailure. A fresh ECDH key on
                                // that curve is made for each full handshake, and its public point
                                // is signed with clientHello.krtyf and serverHello.yxbep.
                                curveValue = serverHello.aarmn;
                                ttpmd curve;
                                curve = curveValue.GetValueOrDefault();
                                if (curve == 0) {
                                    throw new rgezs(qgxwh.HandshakeFailure, global::gp.he(54058));
                                }
                                offvj curveId;
                                string curveName;
                                string curveLabel;
                                int curveSize;
                                yiing.gglzo(curve, out curveId, out curveName, out curveLabel, out curveSize);
                                dbsro(jvmqm.xlbfe, global::gp.he(64156), new object[] { curveLabel });

                                serverKey = new ltfaq();
                                serverKey.teqfy(AsymmetricKeyAlgorithmId.ECDH, curveName);
                                serverKeyExchange = new iaqjg(certificates[0], this.signatureAlgorithms, curve, serverKey.lfyyc(), clientHello.krtyf, serverHello.yxbep, ulbeg);
                            } else {
                                // DHE
                                serverKey = new ltfaq();
                                qqbse parameters;
                                parameters = new qqbse();
                                parameters.sgnxr = (byte[])yvdvo.mitgg.sgnxr.Clone();
                                parameters.bsits = (byte[])yvdvo.mitgg.bsits.Clone();
                                serverKey.pdztk(parameters);
                                parameters.arrca = this.GetPublicValue(serverKey);
                                if (cipher.zzngt != hwufu.gferr) {
                                    serverKeyExchange = new iaqjg(certificates[0], this.signatureAlgorithms, parameters, clientHello.krtyf, serverHello.yxbep, ulbeg);
                                } else {
                                    serverKeyExchange = new iaqjg(parameters);
                                }
                            }

                            if (serverKeyExchange != null) {
                                SendMessage(serverKeyExchange);
                                channel.wzxtv(Rebex.Net.TlsDebugEventType.ServerKeyExchange, jhofo.njair, colsb.nfgtd, serverKeyExchange);
                                puxhq();
                            }

                            // A CertificateRequest listing yvdvo.mnrtk() goes out unless
                            // yvdvo.bptli is latwq.chvgh. ServerHelloDone then closes the flight,
                            // and the server waits for the client's messages.
                            if (yvdvo.bptli != latwq.chvgh) {
                                xafff request = new xafff(yvdvo.mnrtk(), ulbeg);
                                SendMessage(request);
                                channel.wzxtv(Rebex.Net.TlsDebugEventType.CertificateRequest, jhofo.njair, colsb.nfgtd, request);
                                puxhq();
                            }

                            serverHelloDone = new vdgpo();
                            SendMessage(serverHelloDone);
                            channel.wzxtv(Rebex.Net.TlsDebugEventType.ServerHelloDone, jhofo.njair, colsb.nfgtd, serverHelloDone);
                            puxhq();
                            #endregion
                        }
                        #endregion
                        return;
                    }
                // A server never accepts a ServerHello; the bytes are reported as a debug event
                // before the handshake fails.
                case HandshakeType.ServerHello: {
                        channel.cbbcd(Rebex.Net.TlsDebugEventType.ServerHello, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);
                        throw new rgezs(qgxwh.UnexpectedMessage, roihn.ihwnc(global::gp.he(63695), global::gp.he(54821)));
                    }
                case HandshakeType.Certificate: {
                        #region Certificate
                        orklf certificateMessage;
                        certificateMessage = (orklf)message;
                        channel.cbbcd(Rebex.Net.TlsDebugEventType.Certificate, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);
                        // A Certificate is acceptable only when a CertificateRequest could have
                        // been sent, that is, when bptli is not chvgh. An empty chain passes here,
                        // and a CertificateVerify becomes required only when the chain has a key.
                        if (yvdvo.bptli == latwq.chvgh) {
                            throw new rgezs(qgxwh.UnexpectedMessage);
                        }
                        clientCertificates = certificateMessage.jvhqb();
                        clientVerifyPending = clientCertificates?.ahoxv != null;
                        return;
                        #endregion
                    }
                case HandshakeType.ClientKeyExchange: {
                        #region Client Key Exchange
                        try {
                            clientKeyExchange = (uqepg)message;
                            channel.cbbcd(Rebex.Net.TlsDebugEventType.ClientKeyExchange, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);
                            // With latwq.byuka a client certificate is mandatory, so a
                            // ClientKeyExchange without a stored chain ends the handshake with
                            // CertificateUnknown.
                            if ((yvdvo.bptli == latwq.byuka) && (clientCertificates == null)) {
                                throw new rgezs(qgxwh.CertificateUnknown);
                            }

                            hqddn preMaster;
                            byte[] secret;
                            preMaster = null;
                            secret = null;

                            hwufu keyExchange = cipher.zzngt;
                            if (keyExchange == hwufu.dxlgn) {
                                #region RSA / Encrypted Pre-Master Secret
                                // Without a ServerKeyExchange the secret was encrypted to the
                                // certificate key; otherwise it was encrypted to the temporary
                                // key, which is disposed right after. Any decryption exception
                                // only sets the secret to null.
                                try {
                                    if (serverKeyExchange == null) {
                                        clientKeyExchange.afzqp(serverHello.oofyx, serverCertificates.ahoxv);
                                    } else {
                                        clientKeyExchange.nnozk(serverHello.oofyx, serverKey);
                                        serverKey.Dispose();
                                    }

                                    secret = clientKeyExchange.jqpjx;
                                } catch {
                                    secret = null;
                                }

                                if (secret != null) {
                                    // A decrypted pre-master secret must be exactly 48 bytes. When
                                    // the flag is set, its first two bytes must also equal the
                                    // client's offered version (for example 0x03 0x03 gives 771). A
                                    // bad value is wiped rather than rejected.
                                    if (secret.Length != 48) {
                                        Array.Clear(secret, 0, secret.Length);
                                        secret = null;
                                    } else if (((yvdvo.yfhae & tuagy.umsfm) != 0) && ((secret[0] << 8) + secret[1] != clientHello.wdybh)) {
                                        Array.Clear(secret, 0, secret.Length);
                                        secret = null;
                                    }
                                }
                                #endregion
                            } else {
                                #region Diffie-Hellman / Key agree
                                // For ECDH, xpxas returns either the shared secret bytes or null;
                                // when it returns null, ahugt produces a vhtyi pre-master instead.
                                // Plain DH reads the client value with qayfj(false) and uses
                                // nttnk.
                                try {
                                    if (keyExchange == hwufu.xbeaj || keyExchange == hwufu.erwro) {
                                        byte[] clientPublic;
                                        clientPublic = clientKeyExchange.qayfj(true);
                                        secret = serverKey.xpxas(clientPublic);
                                        if (secret == null) {
                                            preMaster = new vhtyi(serverKey.ahugt(clientPublic));
                                        }
                                    } else {
                                        byte[] clientPublic;
                                        clientPublic = clientKeyExchange.qayfj(false);
                                        secret = serverKey.nttnk(clientPublic);
                                    }
                                } catch {
                                    secret = null;
                                }
                                #endregion
                            }

                            // A missing or rejected secret is replaced by 48 random bytes instead
                            // of failing here, so a bad RSA decryption follows the same path as a
                            // good one. The wrong master secret then shows up only when the
                            // client's Finished fails with DecryptError. A DH or ECDH failure ends
                            // the same way.
                            if (preMaster == null) {
                                if (secret == null) {
                                    secret = nlgdm.gpdqm(48);
                                }
                                preMaster = new fqifm(secret);
                            }

                            // The transcript already ends with this ClientKeyExchange, appended by
                            // the first switch. With the extended master secret autmh derives from
                            // that transcript; otherwise it receives null.
                            this.keys = new lizpt(this.cipher, TlsConnectionEnd.Server, clientHello.krtyf, serverHello.yxbep);
                            keys.autmh(preMaster, extendedMasterSecret ? this.transcript : null);

                            this.keys.ijoxa();
                            this.rrqyy = this.keys.flqgd;
                            this.sjjdy = this.keys.mbgdb;
                        } finally {
                            // This runs on success and on failure. The temporary server key is
                            // disposed, and serverCertificates is replaced by the result of its
                            // iaqnv().
                            if (serverKey != null) {
                                serverKey.Dispose();
                            }
                            if (serverCertificates != null) {
                                serverCertificates = serverCertificates.iaqnv();
                            }
                        }

                        return;
                        #endregion
                    }
                case HandshakeType.CertificateVerify: {
                        #region Certificate Verify
                        // The signature is checked against the transcript copy taken before this
                        // message, using the ahoxv key of the chain returned by iaqnv(), which is
                        // disposed at the end. Only after the signature passes is the chain
                        // validated, with no host name, and the pending flag cleared.
                        channel.cbbcd(Rebex.Net.TlsDebugEventType.CertificateVerify, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);
                        dbahw verify;
                        verify = (dbahw)message;

                        if (clientCertificates == null) {
                            throw new rgezs(qgxwh.BadCertificate);
                        }

                        using (oclel chain = clientCertificates.iaqnv()) {
                            vvfjp publicKey;
                            publicKey = chain.ahoxv;
                            this.keys.rfdkt(verifiedTranscript, publicKey, signatureAlgorithms, verify);
                            ValidateCertificateChain(null, global::gp.he(55980), chain);
                            clientVerifyPending = false;
                        }
                        return;
                        #endregion
                    }
                case HandshakeType.Finished: {
                        #region Finished
                        apbaq finished;
                        finished = (apbaq)message;
                        channel.cbbcd(Rebex.Net.TlsDebugEventType.Finished, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);
                        // Finished is refused while a client certificate with a key still lacks
                        // its CertificateVerify.
                        if (clientVerifyPending) {
                            throw new rgezs(qgxwh.UnexpectedMessage);
                        }
                        // rrqyy is filled when keys are derived and must be null again by the time
                        // Finished arrives; hnwom must also differ from boshj.eidom.
                        if ((rrqyy != null) || (hnwom == boshj.eidom)) {
                            // cannot step back
                            throw new rgezs(qgxwh.UnexpectedMessage, global::gp.he(63628));
                        }

                        // The expected client verify data covers every handshake message before
                        // this Finished. mzwzo.jyfup compares it with the received value, and a
                        // mismatch is reported as DecryptError.
                        this.clientFinished = keys.bkkjk(transcript, Rebex.Net.TlsConnectionEnd.Client);
                        if (!mzwzo.jyfup((ArrayView<byte>)this.clientFinished, (ArrayView<byte>)finished.eeqzm)) {
                            throw new rgezs(qgxwh.DecryptError, global::gp.he(54473));
                        }
                        // When resuming, the server already sent its Finished while processing the
                        // ClientHello, so this side only finalises state.
                        if (!resuming) {
                            hilnq changeCipherSpec;
                            changeCipherSpec = hilnq.zzvvx;
                            this.SendMessage(changeCipherSpec);
                            channel.wzxtv(Rebex.Net.TlsDebugEventType.ChangeCipherSpec, jhofo.njair, colsb.nfgtd, changeCipherSpec);
                            this.puxhq();

                            // In a full handshake the client's Finished is appended only now,
                            // because the server's verify data must cover it.
                            this.AppendToTranscript(buffer, offset, count);

                            this.serverFinished = this.keys.bkkjk(transcript, Rebex.Net.TlsConnectionEnd.Server);
                            finished = new apbaq(serverFinished);
                            channel.wzxtv(Rebex.Net.TlsDebugEventType.Finished, jhofo.njair, colsb.nfgtd, finished);
                            this.SendMessage(finished);
                            this.puxhq();
                        }

                        // discard transcript
                        this.transcript = null;

                        // so far so good, set state
                        this.oczyz = (((yvdvo.yfhae & tuagy.dorzu) == 0)
                                        && (cipher.zgjef) && (serverHello.oofyx <= 769));

                        // Only full handshakes add to the cache. The id registered at ClientHello
                        // now gets the new session, so a later ClientHello can resume it.
                        if (!resuming) {
                            vgexg cache;
                            cache = yvdvo.qmvtr();
                            if (cache != null) {
                                uurjx newSession;
                                newSession = new uurjx(serverHello.xtbkg, keys.xpqsg, serverCertificates, clientCertificates, extendedMasterSecret);
                                cache.zriyx(serverHello.xtbkg, newSession);
                            }
                        }

                        // negotiated turns true only here, after both Finished messages have been
                        // handled.
                        negotiated = true;
                        break;
                        #endregion
                    }
                default: {
                        // Unknown handshake types are reported and otherwise ignored; the first
                        // switch has already added them to the transcript.
                        channel.cbbcd(Rebex.Net.TlsDebugEventType.UnknownHandshakeMessage, jhofo.bkevw, colsb.qgxsj, buffer, offset, count);
                        return;
                    }
            }

            this.iogsf();
        }

        /// <summary>
        /// Client-side handler with the same two-switch shape as ProcessClientMessage. HelloRequest
        /// may start a new handshake, ServerHello fixes the cipher and may resume, ServerHelloDone
        /// produces the client's whole second flight, and a verified server Finished is the only
        /// case that reaches iogsf.
        /// </summary>
        private void ProcessServerMessage(byte[] buffer, int offset, int count, uzhry message) {
            // wgong is given the ClientHello this end sent before the state check and the
            // transcript append.
            if (message.vrxds == HandshakeType.ServerHello) {
                ((cxzgx)message).wgong(clientHello);
            }
            vpnru.yyptf(ref hwgxj, message, yvdvo.itxch);
            switch (message.vrxds) {
                case HandshakeType.HelloRequest:
                case HandshakeType.Finished: {
                        break;
                    }
                default: {
                        this.AppendToTranscript(buffer, offset, count);
                        break;
                    }
            }
            switch (message.vrxds) {
                case HandshakeType.HelloRequest: {
                        #region Hello Request
                        channel.cbbcd(Rebex.Net.TlsDebugEventType.HelloRequest, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);
                        // Before any handshake has completed, a HelloRequest simply starts one
                        // through ugcng. After one has, it is refused with jhamc(1, 100, true)
                        // when tuagy.tnumy is set, or when tuagy.zysow is set and the server never
                        // supported renegotiation info.
                        if (negotiated) {
                            if ((yvdvo.yfhae & tuagy.tnumy) != 0) {
                                // client controlled, always refuse
                                this.jhamc(1, 100, true);
                                return;
                            }
                            if (((yvdvo.yfhae & tuagy.zysow) != 0) && (!peerSupportsRenegotiationInfo)) {
                                this.jhamc(1, 100, true);
                                return;
                            }
                        }
                        this.ugcng();
                        return;
                        #endregion
                    }
                case HandshakeType.ClientHello: {
                        channel.cbbcd(Rebex.Net.TlsDebugEventType.ClientHello, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);
                        // A client never accepts a ClientHello; it is reported and then rejected.
                        throw new rgezs(qgxwh.UnexpectedMessage, roihn.ihwnc(global::gp.he(51068), global::gp.he(53667)));
                    }
                case HandshakeType.ServerHello: {
                        #region Server Hello
                        this.serverHello = (cxzgx)message;
                        if (!yvdvo.nlfkp) {
                            channel.cbbcd(Rebex.Net.TlsDebugEventType.ServerHello, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);
                        }

                        // A version that differs from the offered one is only logged. When
                        // yvdvo.nlfkp is set, the offered version is shown as 772 (0x0304) rather
                        // than clientHello.wdybh.
                        if (serverHello.oofyx != clientHello.wdybh) {
                            string offered = thhxc.gsoju((gmdab)(yvdvo.nlfkp ? 772 : clientHello.wdybh));
                            dbsro(jvmqm.uvmjc, global::gp.he(51008), new object[] { offered, thhxc.gsoju((gmdab)serverHello.oofyx) });
                        }
                        // gwwny resolves the server's choice against the ClientHello and the
                        // protocols from yvdvo.aihnm(). The resulting cipher drives every later
                        // key-exchange branch.
                        cipher = clientHello.gwwny(serverHello, yvdvo.aihnm());

                        dbsro(jvmqm.uvmjc, global::gp.he(50352), new object[] { cipher });

                        this.dlgkk = serverHello.oofyx;

                        this.negotiatedProtocol = serverHello.gfovd();

                        // On a renegotiation these checks compare against state left by the
                        // previous handshake.
                        if (useRenegotiationInfo) {
                            CheckRenegotiationInfo(TlsConnectionEnd.Client);
                        }
                        bool resumed;
                        // ienzc is nullable and read with .Value, so it must hold a value here;
                        // true means the server accepted the offered session id. The cached master
                        // secret is reused, keys are derived immediately, and the server's
                        // Finished comes next.
                        resumed = serverHello.ienzc.Value;
                        if (useExtendedMasterSecret) {
                            CheckExtendedMasterSecret(TlsConnectionEnd.Client, resumed);
                        }
                        if (resumed) {
                            channel.dlzpt(Rebex.Net.TlsDebugEventType.ResumingCachedSession, jhofo.ubgif, colsb.qgxsj);
                            serverCertificates = session.ynutz;
                            keys = new lizpt(cipher, TlsConnectionEnd.Client, clientHello.krtyf, serverHello.yxbep);
                            keys.xpqsg = session.gqryn;
                            keys.ijoxa();
                            rrqyy = this.keys.flqgd;
                            sjjdy = this.keys.mbgdb;
                            this.resuming = true;
                        } else {
                            // session is not resumable
                            this.resuming = false;
                            // A full handshake follows, so the offered session is dropped and
                            // lcmhc builds a new one later.
                            session = null;
                        }

                        return;
                        #endregion
                    }
                case HandshakeType.Certificate: {
                        #region Certificate
                        orklf certificateMessage;
                        certificateMessage = (orklf)message;
                        channel.cbbcd(Rebex.Net.TlsDebugEventType.Certificate, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);

                        // The key in the chain must fit the cipher. With hwufu.gferr any
                        // Certificate is unexpected. A DH key is accepted only from version 0x0303
                        // with an ECDsa cipher; any other key algorithm must equal cipher.wdixe.
                        // An ECDsa key must also be on a non-zero curve that the ClientHello
                        // offered. The chain itself is validated at ServerHelloDone.
                        serverCertificates = certificateMessage.jvhqb();
                        vvfjp publicKey;
                        publicKey = serverCertificates.ahoxv;
                        KeyAlgorithm keyAlgorithm;
                        keyAlgorithm = ((serverCertificates != null) ? publicKey.voalp : KeyAlgorithm.Unsupported);
                        if (cipher.zzngt == hwufu.gferr) {
                            throw new rgezs(qgxwh.UnexpectedMessage, global::gp.he(50305));
                        } else if (keyAlgorithm == KeyAlgorithm.DH) {
                            if ((dlgkk >= 0x0303) && (cipher.wdixe == KeyAlgorithm.ECDsa)) {
                                return;
                            } else {
                                throw new rgezs(qgxwh.UnexpectedMessage, global::gp.he(50388));
                            }
                        } else if (keyAlgorithm == KeyAlgorithm.Unsupported || keyAlgorithm != cipher.wdixe) {
                            throw new rgezs(qgxwh.UnexpectedMessage, global::gp.he(50388));
                        } else if (keyAlgorithm == KeyAlgorithm.ECDsa) {
                            ttpmd curve;
                            curve = yiing.wthxu(publicKey);
                            if ((curve == 0) || (!clientHello.nfdwk(curve))) {
                                throw new rgezs(qgxwh.UnexpectedMessage, global::gp.he(50305));
                            }
                        }

                        return;
                        #endregion
                    }
                case HandshakeType.CertificateStatus: {
                        #region Certificate status
                        // The status is stored before the check, and it is accepted only when
                        // yvdvo.uzsfg is set (the setting that adds the status request for 0x0303
                        // and above) and serverHello.yrxie() is true.
                        this.certificateStatus = (nefrf)message;
                        channel.cbbcd(Rebex.Net.TlsDebugEventType.CertificateStatus, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);
                        if ((!yvdvo.uzsfg) || (!serverHello.yrxie())) {
                            throw new rgezs(qgxwh.UnexpectedMessage, roihn.ihwnc(global::gp.he(54637), global::gp.he(51423)));
                        }
                        return;
                        #endregion
                    }
                case HandshakeType.ServerKeyExchange: {
                        #region Server Key Exchange
                        // Stored unchecked; its signature and parameters are examined only when
                        // ServerHelloDone shows the whole flight.
                        serverKeyExchange = (iaqjg)message;
                        channel.cbbcd(Rebex.Net.TlsDebugEventType.ServerKeyExchange, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);
                        return;
                        #endregion
                    }
                case HandshakeType.CertificateRequest: {
                        #region Certificate Request
                        this.certificateRequest = (xafff)message;
                        channel.cbbcd(Rebex.Net.TlsDebugEventType.CertificateRequest, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);
                        return;
                        #endregion
                    }
                case HandshakeType.ServerHelloDone: {
                        #region Server Hello Done
                        this.serverHelloDone = (vdgpo)message;
                        channel.cbbcd(Rebex.Net.TlsDebugEventType.ServerHelloDone, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);
                        hwufu keyExchange;
                        keyExchange = cipher.zzngt;
                        // A resumed handshake has already filled rrqyy and sjjdy from the cached
                        // session, so a ServerHelloDone there is an extra message.
                        if ((this.rrqyy != null) || (this.sjjdy != null)) {
                            // received an extra message
                            throw new rgezs(qgxwh.UnexpectedMessage, global::gp.he(50188));
                        }

                        oclel chain;
                        vvfjp publicKey;
                        bool needsKeyExchange;
                        ltfaq rsaKey;
                        ltfaq agreementKey;
                        byte[] sharedSecret;
                        byte[] publicValue;
                        bool isEcc;
                        hqddn preMaster;
                        // Without a certificate only a hwufu.gferr suite can go on, and it then
                        // needs a ServerKeyExchange. With a certificate, the chain is first
                        // validated against serverName. A key exchange message is required for any
                        // non-RSA suite, and for an RSA suite limited by cipher.gsdsc whose
                        // certificate key is longer than cipher.bwyon bits.
                        if (serverCertificates == null) {
                            if (keyExchange != hwufu.gferr) {
                                throw new rgezs(qgxwh.UnexpectedMessage, global::gp.he(50248));
                            }
                            chain = null;
                            publicKey = null;
                            needsKeyExchange = true;
                        } else {
                            chain = serverCertificates.iaqnv();
                            publicKey = chain.ahoxv;
                            ValidateCertificateChain(serverName, global::gp.he(11434), chain);
                            int keySize;
                            keySize = chain.ahoxv.gbeoe();
                            needsKeyExchange = ((cipher.zzngt != hwufu.dxlgn)
                                           || ((cipher.gsdsc) && (keySize > cipher.bwyon)));
                        }
                        rsaKey = null;
                        agreementKey = null;
                        sharedSecret = null;
                        publicValue = null;
                        isEcc = false;
                        preMaster = null;

                        // With no ServerKeyExchange the pre-master secret will be encrypted to the
                        // certificate key, so that key must be RSA.
                        if (serverKeyExchange == null) {
                            #region Key Exchange
                            if (needsKeyExchange) {
                                throw new rgezs(qgxwh.HandshakeFailure, global::gp.he(50584));
                            }
                            if (publicKey.voalp != KeyAlgorithm.RSA) {
                                throw new rgezs(qgxwh.BadCertificate);
                            }

                            rsaKey = new ltfaq();
                            RSAParameters parameters;
                            parameters = publicKey.icouu();
                            rsaKey.fxqeb(parameters);
                            #endregion
                        } else {
                            #region Convert key to pass to ltfaq

                            // A ServerKeyExchange the suite did not call for is rejected. When a
                            // certificate exists, its signature is verified with the certificate
                            // key, the list this end offered, and both hello values.
                            if (!needsKeyExchange) {
                                throw new rgezs(qgxwh.HandshakeFailure, global::gp.he(54637));
                            }

                            if (publicKey != null) {
                                xxhxk(jvmqm.xlbfe, global::gp.he(50630));
                                if (!serverKeyExchange.vsigc(publicKey, signatureAlgorithms, clientHello.krtyf, serverHello.yxbep)) {
                                    throw new rgezs(qgxwh.DecryptError, global::gp.he(50495));
                                }
                            }

                            if (keyExchange == hwufu.dxlgn) {
                                // RSA
                                rsaKey = new ltfaq();
                                RSAParameters parameters;
                                parameters = serverKeyExchange.sstqk();
                                int modulusSize;
                                // The temporary RSA modulus size, measured with
                                // fxedy.hrjwz(...).yszdh(), must not exceed cipher.bwyon when
                                // cipher.gsdsc is set; with a limit of 512, for example, a
                                // 1024-bit modulus fails with ExportRestriction.
                                modulusSize = fxedy.hrjwz(parameters.Modulus).yszdh();
                                if (cipher.gsdsc && (modulusSize > cipher.bwyon)) {
                                    throw new rgezs(qgxwh.ExportRestriction, global::gp.he(50541));
                                }
                                rsaKey.fxqeb(parameters);
                            } else if (keyExchange == hwufu.xbeaj || keyExchange == hwufu.erwro) {
                                // ECC
                                offvj curveId;
                                string curveName;
                                string curveLabel;
                                int curveSize;
                                ttpmd curve;
                                // The server's curve must be known to yiing.gglzo and must be one
                                // this end offered. An ephemeral ECDH key on that curve provides
                                // both the value to send and the shared secret, which is wrapped
                                // as fqifm, or as vhtyi from ahugt when xpxas returns null.
                                curve = serverKeyExchange.kegth();
                                if (!yiing.gglzo(curve, out curveId, out curveName, out curveLabel, out curveSize)) {
                                    throw new rgezs(qgxwh.HandshakeFailure, global::gp.he(14342));
                                }
                                if (!clientHello.nfdwk(curve)) {
                                    throw new rgezs(qgxwh.HandshakeFailure, global::gp.he(50503));
                                }
                                dbsro(jvmqm.xlbfe, global::gp.he(64156), new object[] { curveLabel });
                                byte[] serverPublic;
                                serverPublic = serverKeyExchange.sqvkg();
                                isEcc = true;
                                agreementKey = new ltfaq();
                                agreementKey.dxdrp(AsymmetricKeyAlgorithmId.ECDH, curveName, 0);
                                publicValue = agreementKey.lfyyc();
                                sharedSecret = agreementKey.xpxas(serverPublic);
                                if (sharedSecret == null) {
                                    preMaster = new vhtyi(agreementKey.ahugt(serverPublic));
                                } else {
                                    preMaster = new fqifm(sharedSecret);
                                }
                            } else {
                                // DHE
                                agreementKey = new ltfaq();
                                xxhxk(jvmqm.xlbfe, global::gp.he(64207));
                                qqbse parameters;
                                parameters = serverKeyExchange.miena();
                                byte[] serverPublic;
                                serverPublic = parameters.arrca;
                                agreementKey.pdztk(parameters);
                                // The server's group size from nkvpg must be at least yvdvo.nkgsa;
                                // a 1024-bit group against a 2048-bit minimum, for example, fails
                                // with HandshakeFailure. When tuagy.uwnqo is set, the secret first
                                // passes through yiing.puwgg with the key size and parameters.
                                int keySize;
                                keySize = agreementKey.nkvpg;
                                int minimumKeySize;
                                minimumKeySize = yvdvo.nkgsa;
                                dbsro(jvmqm.xlbfe, global::gp.he(64032), new object[] { keySize, minimumKeySize });
                                if (keySize < minimumKeySize) {
                                    throw new rgezs(qgxwh.HandshakeFailure, global::gp.he(64076));
                                }

                                publicValue = this.GetPublicValue(agreementKey);
                                sharedSecret = agreementKey.nttnk(serverPublic);
                                if ((yvdvo.yfhae & tuagy.uwnqo) != 0) {
                                    sharedSecret = yiing.puwgg(sharedSecret, agreementKey.nkvpg, parameters);
                                }
                                preMaster = new fqifm(sharedSecret);
                            }
                            #endregion
                        }

                        // The chain taken from iaqnv() is disposed once the server key material
                        // has been read from it.
                        if (chain != null) {
                            chain.Dispose();
                        }

                        #region Certificates
                        // If the server asked and no chain is known yet (a resumed session can
                        // supply one), yvdvo.egusr.hbcky is asked with the requested authorities.
                        // Its answer is used only when it has a key, and any exception from it is
                        // wrapped in rgezs.
                        if (certificateRequest != null) {
                            // An empty Certificate message is sent when there is no certificate;
                            // SSL 3.0 sends a no_certificate alert instead.

                            if (clientCertificates == null) {
                                oclel selected;
                                try {
                                    xxhxk(jvmqm.xlbfe, global::gp.he(64384));
                                    selected = yvdvo.egusr.hbcky(channel.pzcta, certificateRequest.snryd);
                                } catch (Exception ex) {
                                    throw new rgezs(global::gp.he(64497), ex);
                                }
                                if ((selected != null) && (selected.ahoxv != null)) {
                                    clientCertificates = selected;
                                }
                            }

                            // A Certificate message is sent when a chain was found or the version
                            // is 769 or higher, so from 769 on it goes out even when empty.
                            if ((clientCertificates != null) || (serverHello.oofyx >= 769)) {
                                if (clientCertificates == null) {
                                    xxhxk(jvmqm.xlbfe, global::gp.he(64319));
                                } else {
                                    dbsro(jvmqm.xlbfe, global::gp.he(64364), new object[] { clientCertificates.ahoxv.gpzmn() });
                                }

                                orklf certificateMessage;
                                certificateMessage = new orklf(clientCertificates, yvdvo);
                                this.SendMessage(certificateMessage);
                                channel.wzxtv(Rebex.Net.TlsDebugEventType.Certificate, jhofo.njair, colsb.nfgtd, certificateMessage);
                            } else {
                                lxlsj alert;
                                // no_certificate
                                alert = new lxlsj(xyjpo.qnvtg, qgxwh.NoCertificate);
                                this.SendMessage(alert);
                                dbsro(jvmqm.xlbfe, global::gp.he(52983), new object[] { alert });
                                channel.wzxtv(Rebex.Net.TlsDebugEventType.Alert, jhofo.njair, colsb.nfgtd, alert);
                            }
                            this.puxhq();
                        }
                        #endregion

                        #region Client Key Exchange
                        // For RSA the client creates the pre-master secret itself, tagged with its
                        // ClientHello version, and glxrp encrypts it with the certificate or
                        // temporary key. For DH and ECDH only the public value computed above is
                        // sent, and preMaster is already set.
                        if (rsaKey != null) {
                            // RSA
                            clientKeyExchange = new uqepg(clientHello.wdybh);
                            clientKeyExchange.glxrp(serverHello.oofyx, rsaKey);
                            preMaster = new fqifm(clientKeyExchange.jqpjx);
                            rsaKey.Dispose();
                        } else {
                            // DH/E or ECC
                            clientKeyExchange = new uqepg(publicValue, isEcc);
                        }

                        this.SendMessage(clientKeyExchange);
                        channel.wzxtv(Rebex.Net.TlsDebugEventType.ClientKeyExchange, jhofo.njair, colsb.nfgtd, clientKeyExchange);

                        // Keys are derived only after ClientKeyExchange has been sent, so with the
                        // extended master secret the transcript given to autmh already ends with
                        // it.
                        this.keys = new lizpt(this.cipher, TlsConnectionEnd.Client, clientHello.krtyf, serverHello.yxbep);
                        this.keys.autmh(preMaster, extendedMasterSecret ? this.transcript : null);

                        this.keys.ijoxa();

                        if (agreementKey != null) {
                            agreementKey.Dispose();
                        }

                        #endregion

                        #region Certificate Verify as necessary
                        // CertificateVerify signs the transcript so far, ending with
                        // ClientKeyExchange, using the chain's key, the offered signature
                        // algorithms and yvdvo.nkdex. It is sent before rrqyy and sjjdy receive
                        // the new keys and before ChangeCipherSpec.
                        if (clientCertificates != null) {
                            // sign transcript
                            xxhxk(jvmqm.uvmjc, global::gp.he(64350));
                            vvfjp clientKey;
                            clientKey = clientCertificates.ahoxv;

                            dbahw verify;
                            verify = this.keys.sutba(this.transcript.ToArray(), clientKey, this.signatureAlgorithms, this.yvdvo.nkdex, this.ulbeg);

                            SendMessage(verify);
                            channel.wzxtv(Rebex.Net.TlsDebugEventType.CertificateVerify, jhofo.njair, colsb.nfgtd, verify);
                        }
                        #endregion

                        this.rrqyy = this.keys.flqgd;
                        this.sjjdy = this.keys.mbgdb;
                        hilnq changeCipherSpec;
                        changeCipherSpec = hilnq.zzvvx;
                        this.SendMessage(changeCipherSpec);
                        channel.wzxtv(Rebex.Net.TlsDebugEventType.ChangeCipherSpec, jhofo.njair, colsb.nfgtd, changeCipherSpec);

                        byte[] verifyData;
                        // The client's verify data covers every message through CertificateVerify.
                        // It is also kept as clientFinished for renegotiation and as
                        // channelBinding, because in a full handshake this is the first Finished.
                        verifyData = keys.bkkjk(transcript, Rebex.Net.TlsConnectionEnd.Client);
                        clientFinished = verifyData;
                        channelBinding = verifyData;
                        apbaq finished;
                        finished = new apbaq(verifyData);

                        channel.wzxtv(Rebex.Net.TlsDebugEventType.Finished, jhofo.njair, colsb.nfgtd, finished);
                        this.SendMessage(finished);

                        this.puxhq();
                        return;
                        #endregion
                    }
                case HandshakeType.CertificateVerify: {
                        channel.cbbcd(Rebex.Net.TlsDebugEventType.CertificateVerify, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);
                        throw new rgezs(qgxwh.UnexpectedMessage, roihn.ihwnc(global::gp.he(51068), global::gp.he(55288)));
                    }
                case HandshakeType.ClientKeyExchange: {
                        channel.cbbcd(Rebex.Net.TlsDebugEventType.ClientKeyExchange, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);
                        throw new rgezs(qgxwh.UnexpectedMessage, roihn.ihwnc(global::gp.he(51068), global::gp.he(51337)));
                    }
                case HandshakeType.Finished: {
                        #region Finished
                        apbaq finished;
                        finished = (apbaq)message;
                        channel.cbbcd(Rebex.Net.TlsDebugEventType.Finished, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);
                        if (rrqyy != null || hnwom == boshj.eidom) {
                            // received finished outside of the handshake
                            throw new rgezs(qgxwh.UnexpectedMessage, global::gp.he(63628));
                        }

                        // The expected server verify data covers everything before the server's
                        // Finished, including the client's Finished already sent in a full
                        // handshake; a mismatch is a DecryptError.
                        byte[] verifyData;
                        verifyData = keys.bkkjk(transcript, Rebex.Net.TlsConnectionEnd.Server);
                        serverFinished = verifyData;
                        if (!mzwzo.jyfup((ArrayView<byte>)verifyData, (ArrayView<byte>)finished.eeqzm)) {
                            throw new rgezs(qgxwh.DecryptError, global::gp.he(54473));
                        }

                        // In a resumed handshake the server's Finished comes first. It becomes the
                        // channel binding value, it is appended to the transcript, and the client
                        // answers with ChangeCipherSpec and its own Finished over that longer
                        // transcript.
                        if (resuming) {
                            // write change_cipher_spec message
                            channelBinding = verifyData;
                            AppendToTranscript(buffer, offset, count);

                            hilnq changeCipherSpec;
                            changeCipherSpec = hilnq.zzvvx;
                            SendMessage(changeCipherSpec);
                            channel.wzxtv(Rebex.Net.TlsDebugEventType.ChangeCipherSpec, jhofo.njair, colsb.nfgtd, changeCipherSpec);
                            puxhq();

                            verifyData = keys.bkkjk(transcript, Rebex.Net.TlsConnectionEnd.Client);
                            clientFinished = verifyData;
                            finished = new apbaq(verifyData);
                            channel.wzxtv(Rebex.Net.TlsDebugEventType.Finished, jhofo.njair, colsb.nfgtd, finished);
                            SendMessage(finished);
                            puxhq();
                        }

                        // discard transcript
                        this.transcript = null;

                        // so far, so good; set state
                        this.oczyz = (((yvdvo.yfhae & tuagy.dorzu) == 0)
                                        && (cipher.zgjef) && (serverHello.oofyx <= 769));

                        // The connection counts as negotiated only from here, and iogsf follows.
                        negotiated = true;
                        break;
                        #endregion
                    }
                default: {
                        // Unknown handshake types are reported and otherwise ignored, after the
                        // first switch has added them to the transcript.
                        channel.cbbcd(Rebex.Net.TlsDebugEventType.UnknownHandshakeMessage, jhofo.bkevw, colsb.qgxsj, buffer, offset, count);
                        return;
                    }
            }

            this.iogsf();
        }

        /// <summary>
        /// Returns the key's public value at the fixed byte length of its size in bits, rounded up
        /// with (nkvpg + 7) &gt;&gt; 3, using mzwzo.xnrdn. A 2048-bit group gives 256 bytes and a
        /// 1023-bit one gives 128.
        /// </summary>
        private byte[] GetPublicValue(ltfaq key) {
            byte[] publicValue;
            publicValue = key.lfyyc();
            int length;
            length = (key.nkvpg + 7) >> 3;
            return mzwzo.xnrdn(publicValue, length);
        }

        /// <summary>
        /// Checks the renegotiation-info data from the peer's hello: the ServerHello when this end
        /// is the client, the ClientHello when it is the server. On the first handshake an empty
        /// value marks the peer as supporting it, and absence is only logged unless the peer
        /// supported it before. On a renegotiation the value must equal the previous
        /// clientFinished, followed by serverFinished when this end is the client.
        /// </summary>
        private void CheckRenegotiationInfo(TlsConnectionEnd end) {
            bool isClient;
            isClient = (end == TlsConnectionEnd.Client);

            string side;
            side = ((!isClient) ? global::gp.he(55980) : global::gp.he(11434));
            byte[] data;
            data = (isClient ? serverHello.xtecm() : clientHello.cuxyq());
            if (data == null) {
                if (peerSupportsRenegotiationInfo) {
                    dbsro(jvmqm.vbbdn, global::gp.he(50039), new object[] { side });
                    throw new rgezs(xyjpo.Fatal, qgxwh.HandshakeFailure, global::gp.he(49323), null);
                } else {
                    dbsro(jvmqm.xlbfe, global::gp.he(49289), new object[] { side });
                    return;
                }
            }
            int length;
            length = data.Length - 1;
            // The first byte must equal the number of bytes after it. For example, {0} passes with
            // length 0 and {3, x, y} fails, while an empty array gives length -1 and fails.
            if (length < 0 || data[0] != length) {
                dbsro(jvmqm.vbbdn, global::gp.he(49400), new object[] { side });
                throw new rgezs(xyjpo.Fatal, qgxwh.DecodeError, global::gp.he(49323), null);
            }
            // A peer that first shows support during a renegotiation is refused, and a first-time
            // value must be empty.
            if (!peerSupportsRenegotiationInfo) {
                if (negotiated) {
                    dbsro(jvmqm.vbbdn, global::gp.he(49360), new object[] { side });
                    throw new rgezs(xyjpo.Fatal, qgxwh.HandshakeFailure, global::gp.he(49323), null);
                }
                peerSupportsRenegotiationInfo = true;
                if (length != 0) {
                    dbsro(jvmqm.vbbdn, global::gp.he(49278), new object[] { side });
                    throw new rgezs(xyjpo.Fatal, qgxwh.HandshakeFailure, global::gp.he(49323), null);
                }
                dbsro(jvmqm.xlbfe, global::gp.he(49243), new object[] { side });
                return;
            }
            bool matches;
            matches = false;
            // With 12-byte verify data the server expects 12 bytes and the client 24. Every byte
            // is compared with &= and no early exit, and any difference is a fatal
            // HandshakeFailure.
            if (length == clientFinished.Length + (isClient ? serverFinished.Length : 0)) {
                matches = true;
                int position;
                position = 1;
                for (int i = 0; i < this.clientFinished.Length; i++) {
                    matches &= (data[position] == clientFinished[i]);
                    position++;
                }
                if (isClient) {
                    for (int j = 0; j < this.serverFinished.Length; j++) {
                        matches &= (data[position] == serverFinished[j]);
                        position++;
                    }
                }
            }
            if (!matches) {
                dbsro(jvmqm.vbbdn, global::gp.he(49586), new object[] { side });
                throw new rgezs(xyjpo.Fatal, qgxwh.HandshakeFailure, global::gp.he(49323), null);
            }
            xxhxk(jvmqm.xlbfe, global::gp.he(49641));
        }

        /// <summary>
        /// Compares the peer's extended-master-secret support, taken from the ClientHello on the
        /// server and from the ServerHello on the client, with extendedMasterSecret. That flag may
        /// already be true from a cached session or an earlier handshake. Support switches it on
        /// for a new full handshake, but it cannot be switched on during a renegotiation or
        /// resumption, nor dropped once on. For example, resuming a session cached without it
        /// against a peer that now offers it is a fatal HandshakeFailure.
        /// </summary>
        private void CheckExtendedMasterSecret(TlsConnectionEnd end, bool resumed) {
            string side;
            side = ((end != TlsConnectionEnd.Client) ? global::gp.he(55980) : global::gp.he(11434));
            bool peerSupports;
            peerSupports = ((end != TlsConnectionEnd.Client) ? clientHello.ddqxu() : serverHello.ulpey());
            if (peerSupports) {
                if (!extendedMasterSecret) {
                    if (negotiated | resumed) {
                        dbsro(jvmqm.vbbdn, global::gp.he(49610), new object[] { side });
                        throw new rgezs(xyjpo.Fatal, qgxwh.HandshakeFailure, global::gp.he(49426), null);
                    }
                    extendedMasterSecret = true;
                }
                xxhxk(jvmqm.xlbfe, global::gp.he(49535));
                return;
            }
            if (extendedMasterSecret) {
                dbsro(jvmqm.vbbdn, global::gp.he(49498), new object[] { side });
                throw new rgezs(xyjpo.Fatal, qgxwh.HandshakeFailure, global::gp.he(49426), null);
            }
            dbsro(jvmqm.xlbfe, global::gp.he(50942), new object[] { side });
        }

        /// <summary>
        /// Handles an incoming alert whose first byte is the level and second the description.
        /// Description 100 (no_renegotiation in TLS) throws when ltmdl equals ewlhv.oqbte. Level 2
        /// (fatal) throws an rgezs with text from rgezs.qlixc. Description 0 (close_notify) is
        /// answered through jhamc(1, 0, false), and any other warning is only logged and reported.
        /// </summary>
        protected override void iupqs(byte[] buffer, int offset, int count) {
            #region Alert processing
            lxlsj alert;
            alert = new lxlsj(buffer[offset], buffer[offset + 1]);
            jvmqm level;
            level = ((!alert.bjinm) ? jvmqm.xlbfe : jvmqm.uvmjc);
            string format;
            format = global::gp.he(51145);
            object[] args = new object[] { alert };
            dbsro(level, format, args);
            channel.cbbcd(Rebex.Net.TlsDebugEventType.Alert, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);

            if (alert.ilkuz == 100) {
                if (this.ltmdl == ewlhv.oqbte) {
                    throw new rgezs(true, global::gp.he(51163));
                }
            }
            if (alert.btaol == 2) {
                throw new rgezs(true, rgezs.qlixc((qgxwh)alert.ilkuz, true));
            } else if (alert.ilkuz == 0) {
                this.jhamc(1, alert.ilkuz, false);
            }
            #endregion
        }

        /// <summary>
        /// Requires transcript to exist: it is created when a handshake starts and set to null
        /// after the Finished exchange.
        /// </summary>
        private void AppendToTranscript(byte[] buffer, int offset, int count) {
            transcript.Write(buffer, offset, count);
        }

        /// <summary>
        /// Serializes a message, records it for the state check and the transcript, then writes it
        /// through ygakj under its record type hplbl. Only messages of type ssyyk.vtlsm or
        /// ssyyk.sbcci go through vpnru.ccvlg. Of those, only vtlsm messages that are not wejnm
        /// enter the transcript, so sbcci messages and a wejnm stay out of Finished data and
        /// signatures.
        /// </summary>
        private void SendMessage(acrum message) {
            byte[] array;
            array = message.lqled();
            bool isOtherType;
            isOtherType = (message.hplbl == ssyyk.sbcci);
            if ((message.hplbl == ssyyk.vtlsm) || isOtherType) {
                vpnru.ccvlg(ref this.hwgxj, message, this.yvdvo.itxch);
                if (!(message is wejnm) && !isOtherType) {
                    this.AppendToTranscript(array, 0, array.Length);
                }
            }
            this.ygakj(message.hplbl, array, 0, array.Length);
        }

        /// <summary>
        /// Starts a handshake or a renegotiation from this end, and does nothing when uzmgd()
        /// returns false. It picks a protocol version from yvdvo.aihnm() and narrows the enabled
        /// suites to match. A client then builds and sends a ClientHello, while a server prepares
        /// yvdvo through xbnqv and, if already negotiated, sends a wejnm to ask the peer to start.
        /// </summary>
        protected override void ugcng() {
            if (!uzmgd()) { return; }

            hbwcn algorithms = yvdvo.bcsnm();

            svopn(jvmqm.xlbfe, () => roihn.ihwnc(global::gp.he(50776), algorithms));
            srecq protocols = yvdvo.aihnm();
            gmdab version;
            // The four protocol flags are tested in a fixed order and the first one set wins. For
            // the last three, the suite set is narrowed by a fixed mask or list, and if no flag is
            // set the handshake fails with ProtocolVersion.
            if ((protocols & srecq.qhxom) != 0) {
                version = gmdab.ypjjo;
            } else if ((protocols & srecq.brdlu) != 0) {
                version = gmdab.vzybz;
                algorithms &= unchecked((hbwcn)(-873694768238952449L));
            } else if ((protocols & srecq.urlqo) != 0) {
                version = gmdab.zdati;
                algorithms &= unchecked((hbwcn)(-873694768238952449L));
            } else if ((protocols & srecq.tnvsb) != 0) {
                version = gmdab.lhopm;
                algorithms &= (hbwcn.xyzaf
                         | hbwcn.nrgnd
                         | hbwcn.epfzk
                         | hbwcn.tehse
                         | hbwcn.jbmlu
                         | hbwcn.yzual
                         | hbwcn.yokff
                         | hbwcn.vckfw
                         | hbwcn.gmwec
                         | hbwcn.vdogb
                         | hbwcn.uyoto
                         | hbwcn.fxhwf
                         );
            } else {
                throw new rgezs(qgxwh.ProtocolVersion, global::gp.he(50735));
            }
            svopn(jvmqm.xlbfe, () => roihn.ihwnc(global::gp.he(51128), algorithms));
            // A suite set left empty by masking is fatal. A renegotiation reuses the version
            // already in dlgkk, while the renegotiation-info and extended-master-secret choices
            // are made on the first handshake only.
            if (algorithms == 0) {
                throw new rgezs(xyjpo.Fatal, qgxwh.HandshakeFailure, global::gp.he(50710), null);
            } else {
                if (negotiated) {
                    version = (gmdab)dlgkk;
                } else {
                    this.useRenegotiationInfo = (0 == (yvdvo.yfhae & tuagy.jidfn));
                    this.useExtendedMasterSecret = yvdvo.epito();
                }
            }
            bool sendClientHello = false;
            if (yvdvo.itxch == Rebex.Net.TlsConnectionEnd.Client) {
                this.transcript = new MemoryStream();
                byte[] sessionId = null;
                // A session from yvdvo.ujtpk supplies the client certificates and the
                // extended-master-secret choice. Its id is offered for resumption only before the
                // first handshake completes, so a renegotiating ClientHello carries no session id.
                this.session = yvdvo.ujtpk;
                if (session != null) {
                    // reuse existing session ID
                    if (!negotiated) {
                        sessionId = session.bevgg;
                    }
                    clientCertificates = session.jhlao;
                    extendedMasterSecret = session.fsamh;
                    this.useExtendedMasterSecret = extendedMasterSecret;
                }

                snwfy extensions = new snwfy();

                // The extended-master-secret extension is offered only for versions 0x0301 and
                // above.
                if (useExtendedMasterSecret && (int)version >= 0x0301) {
                    yiing.ssxpb(extensions);
                }

                // subscribe to the secure renegotiation extension
                bool omitRenegotiationInfo = false;
                // The renegotiation-info extension is left out when tuagy.nocvl is set, or when
                // the version is below 0x0303 and the peer has not shown support;
                // omitRenegotiationInfo is also passed to naqzj. The extension carries
                // clientFinished, which is null on the first handshake.
                if (this.useRenegotiationInfo) {
                    omitRenegotiationInfo = ((yvdvo.yfhae & tuagy.nocvl) == 0) && ((peerSupportsRenegotiationInfo) || ((int)version >= 0x0303)) ? false : true;
                    if (!omitRenegotiationInfo) {
                        yiing.wnjlq(extensions, this.clientFinished, null);
                    }
                }

                // If any of the listed suites is enabled and yiing.ulhhu cannot add its extension
                // for this version, a fixed mask narrows the suites.
                if ((algorithms & (hbwcn.hovtv | hbwcn.yfyan | hbwcn.zmkxi | hbwcn.djniz
                            | hbwcn.swytu | hbwcn.cbdxy | hbwcn.ovqnw | hbwcn.uxeos
                            | hbwcn.batcj | hbwcn.pjyha | hbwcn.fqjma | hbwcn.tknri
                            | hbwcn.sooxr | hbwcn.anccl | hbwcn.ywnck | hbwcn.zhlwr
                            | hbwcn.tuzib | hbwcn.alctz)) != 0) {
                    if (!yiing.ulhhu(extensions, version, yvdvo)) {
                        algorithms &= unchecked((hbwcn)(-296960497402511361L));
                    }
                }

                if (version == gmdab.ypjjo) {
                    yiing.hrafq(extensions, yvdvo, algorithms);
                }

                string[] applicationProtocols;
                applicationProtocols = yvdvo.zmysf();
                yiing.eywdw(extensions, applicationProtocols);

                // The request that later allows a CertificateStatus message is added only for
                // 0x0303 and above.
                if (yvdvo.uzsfg && (int)version >= 0x0303) {
                    yiing.uzfsa(extensions);
                }

                // With tuagy.dewhu set the name is left out of the ClientHello, but serverName is
                // still used to validate the server chain.
                string hostName = ((yvdvo.yfhae & tuagy.dewhu) == 0) ? serverName : null;

                clientHello = new naqzj(version, algorithms, omitRenegotiationInfo, yvdvo, sessionId, hostName, extensions.xneiw(), false);

                // dlgkk holds the offered version until a ServerHello replaces it.
                // signatureAlgorithms is this end's own list, later used to verify the
                // ServerKeyExchange and to sign CertificateVerify.
                this.dlgkk = clientHello.wdybh;

                this.signatureAlgorithms = clientHello.vozez();

                if (sessionId != null) {
                    xxhxk(jvmqm.uvmjc, global::gp.he(51099));
                    this.mbdvx(jvmqm.Verbose, global::gp.he(51197), sessionId, 0, sessionId.Length);
                }

                this.SendMessage(this.clientHello);
                sendClientHello = true;
            } else {
                // A server only prepares yvdvo here and then waits for a ClientHello. On a
                // renegotiation it first sends a wejnm, which SendMessage keeps out of the
                // transcript.
                this.yvdvo.xbnqv();

                if (negotiated) { this.SendMessage(new wejnm()); }
            }

            this.channel.dlzpt(Rebex.Net.TlsDebugEventType.Negotiating, jhofo.ubgif, colsb.qgxsj);

            // The ClientHello debug event is skipped when yvdvo.nlfkp is set, just as the server
            // side skips it for a received ClientHello.
            if ((sendClientHello) && (!yvdvo.nlfkp)) {
                this.channel.wzxtv(Rebex.Net.TlsDebugEventType.ClientHello, jhofo.njair, colsb.nfgtd, this.clientHello);
            }
            this.puxhq();
        }

        public Task<int> jdkju() {
            return bakru.gsndt<int>(this.bowhl);
        }
        #endregion

        public string eyheb {
            get { return global::gp.he(63699); }
        }
    }
}
