/*
 * Runs both sides of a TLS handshake over a record channel. kwpzu parses each incoming handshake
 * record. It then hands the record to ProcessClientHandshakeMessage or
 * ProcessServerHandshakeMessage, chosen by gdyjo.Entity, and each of those updates the shared
 * negotiation state and answers through SendMessage. cgfhn starts a first handshake or a
 * renegotiation; on the client it builds the ClientHello through GetNegotiationSettings and fpwus.
 * Most handshake messages sent or received go into the _handshakeMessages transcript, which feeds
 * key derivation, CertificateVerify and both Finished verify values. Verify data and the extended
 * master secret flag survive a completed handshake, so the next handshake can be checked against
 * them.
 */
namespace aymjo
{
    /// <summary>
    /// Handshake engine. Members used here but not declared in this class, such as gdyjo, cnhbo,
    /// vqfce, ijtqc, ezmtt, sgnzn, ihymi, toydm, roald, yjcyw and evmgu, are inherited. This class
    /// writes vqfce and ijtqc from freshly derived keys and writes cnhbo from the negotiated
    /// version.
    /// </summary>
    internal class axmpt : iizxr, mxsjr
    {
        private const string ObjectName = "TlsHandshake";

        private jmaow _channel;

        /// <summary>
        /// Transcript of raw handshake message bytes for the handshake in progress. The client
        /// creates it in cgfhn and the server creates it when a ClientHello arrives. It is set to
        /// null once Finished is processed, so every append needs a handshake to have been started
        /// first.
        /// </summary>
        private System.IO.MemoryStream _handshakeMessages;

        /// <summary>
        /// Key schedule of the current handshake. Its evhwp holds the master secret that crghq and
        /// the server session cache save, and that a resumed handshake restores from a session.
        /// </summary>
        private fqxvw _keys;

        /// <summary>
        /// Decides which side sends Finished first. In a resumed handshake the server sends its
        /// ChangeCipherSpec and Finished right after ServerHello. In a full handshake the client
        /// sends first.
        /// </summary>
        private bool _resumingSession;

        /// <summary>
        /// On the client this is the configured session to resume. On the server it is the cached
        /// session found for the ClientHello's session id. It is cleared when a full handshake is
        /// negotiated.
        /// </summary>
        private Rebex.Net.TlsSession _session;

        /// <summary>
        /// Set only after Finished messages have been checked. It stays true through later
        /// renegotiations, and the renegotiation and extended master secret checks read it to tell
        /// a first handshake from a later one.
        /// </summary>
        private bool _handshakeCompleted;

        /// <summary>
        /// Whether this side offers or accepts the extended master secret extension in the current
        /// handshake. It is set from cijwy.skgjy in cgfhn, or from a session being resumed.
        /// </summary>
        private bool _useExtendedMasterSecret;

        /// <summary>
        /// Whether extended master secret was actually agreed. Once true it must stay true in later
        /// handshakes and resumptions, and CheckExtendedMasterSecret throws if the peer changes its
        /// answer.
        /// </summary>
        private bool _extendedMasterSecret;

        /// <summary>
        /// Whether renegotiation info is sent and checked in this handshake. It comes from
        /// cijwy.vjrtc in cgfhn.
        /// </summary>
        private bool _useRenegotiationInfo;

        /// <summary>
        /// Becomes true when the peer first shows renegotiation info support. After that, every
        /// later handshake must carry matching info, and the RequireSecureRenegotiation option
        /// refuses renegotiation while it is false.
        /// </summary>
        private bool _secureRenegotiation;

        /// <summary>
        /// Verify data from the client's latest Finished message. A client sends it in its next
        /// ClientHello, and CheckRenegotiationInfo compares the peer's renegotiation info against
        /// it.
        /// </summary>
        private byte[] _clientVerifyData;

        /// <summary>
        /// Verify data from the server's latest Finished message. It joins _clientVerifyData in the
        /// server's renegotiation info and in the client-side check.
        /// </summary>
        private byte[] _serverVerifyData;

        /// <summary>
        /// Verify data of the first Finished sent in the latest handshake. That is the client's own
        /// in a full handshake and the server's in a resumed one.
        /// </summary>
        private byte[] _firstFinishedData;

        private mdgfg _clientHello;

        private hogpe _serverHello;

        private Rebex.Security.Certificates.CertificateChain _serverCertificates;

        private mfxow _serverKeyExchange;

        private lyvxg _certificateRequest;

        private gxivq _serverHelloDone;

        private Rebex.Security.Certificates.CertificateChain _clientCertificates;

        /// <summary>
        /// Server-side flag, set when the client sent a certificate chain with a leaf. A Finished
        /// that arrives while it is still true is rejected, so the CertificateVerify must come
        /// first.
        /// </summary>
        private bool _clientVerifyPending;

        private bfadh _clientKeyExchange;

        /// <summary>
        /// Signature algorithms used to sign or verify key exchange and CertificateVerify. They
        /// come from the ClientHello at version 771 and above, and are lpinh&lt;byte&gt;.qhpnk
        /// below that.
        /// </summary>
        private lpinh<byte> _signatureAlgorithms;

        /// <summary>
        /// Server's ephemeral or temporary key for the current key exchange. It is disposed in the
        /// finally block after the ClientKeyExchange is processed.
        /// </summary>
        private Rebex.Security.Cryptography.AsymmetricKeyAlgorithm _serverKey;

        private Rebex.Net.TlsCipher _cipher;

        private string _applicationProtocol;

        /// <summary>
        /// Name the server certificate is verified against, and the host name offered in the
        /// ClientHello.
        /// </summary>
        private string _serverName;

        public byte[] xdfll
        {
            get
            {
                // Reads _serverHello directly, so it needs a ServerHello to have been received or
                // built first.
                return _serverHello.bihfq;
            }
        }

        public string dgbbj
        {
            get
            {
                // Returns null until a cipher is set and a ServerHello with a non-empty bihfq
                // exists. Otherwise it returns TlsSession.hfmec applied to those bytes.
                if ((((_cipher == null ? false : _serverHello != null) ? _serverHello.bihfq.Length > 0 : false)))
                {
                    return Rebex.Net.TlsSession.hfmec(_serverHello.bihfq);
                }
                return null;
            }
        }

        public Rebex.Net.TlsSession crghq()
        {
            // Builds the session object at most once: only when a cipher is set, the ServerHello
            // has a non-empty bihfq and no session is held yet. A resumed handshake already holds
            // its session in _session, so that one is returned unchanged. A full handshake gets a
            // new TlsSession from bihfq, the master secret, both chains and the agreed extended
            // master secret flag. In all other cases the current _session is returned, which may
            // be null.
            if ((((_cipher == null ? false : _serverHello != null) ? _serverHello.bihfq.Length > 0 : false) ? _session == null : false))
            {
                _session = new Rebex.Net.TlsSession(_serverHello.bihfq, _keys.evhwp, _serverCertificates, _clientCertificates, _extendedMasterSecret);
            }
            return _session;
        }

        public byte[] axqtt
        {
            get
            {
                return _firstFinishedData;
            }
        }

        public Rebex.Net.TlsCipher xigxp
        {
            get
            {
                // Exposes the cipher only after a handshake has completed. During the first
                // handshake this returns null even though _cipher is already chosen.
                return (_handshakeCompleted ? _cipher : null);
            }
        }

        public string tzyyu
        {
            get
            {
                return _applicationProtocol;
            }
        }

        public Rebex.Security.Certificates.CertificateChain jspjo
        {
            get
            {
                return _serverCertificates;
            }
        }

        public Rebex.Security.Certificates.CertificateChain nhplp
        {
            get
            {
                return _clientCertificates;
            }
        }

        public axmpt(jmaow channel, pnbca owner, Rebex.Net.TlsParameters parameters, string serverName) : base(channel, owner, parameters)
        {
            _channel = channel;
            // A CommonName set in the parameters takes precedence over the serverName argument.
            _serverName = parameters.CommonName ?? serverName;
        }

        /// <summary>
        /// Runs the configured certificate verifier on a chain and throws TlsException unless the
        /// result is Accept. The server passes a null commonName for client chains.
        /// </summary>
        private void VerifyCertificateChain(string commonName, string side, Rebex.Security.Certificates.CertificateChain chain)
        {
            Rebex.Net.TlsCertificateAcceptance acceptance;
            try
            {
                // The subject is logged only for a non-empty chain, because chain[0] would fail on
                // an empty one.
                if (chain.Count > 0)
                {
                    evmgu(Rebex.LogLevel.Debug, "Verifying {0} certificate ('{1}').", side, chain[0].GetSubjectName());
                }
                acceptance = gdyjo.CertificateVerifier.Verify(_channel.jwpie, commonName, chain);
            }
            catch (System.Exception ex)
            {
                // Any exception from the verifier is logged and wrapped, so callers see only
                // TlsException.
                evmgu(Rebex.LogLevel.Debug, "Certificate verification failed: {0}", ex);
                throw new Rebex.Net.TlsException("An exception occurred in certificate verifier.", ex);
            }
            evmgu(Rebex.LogLevel.Debug, "Certificate verification result: {0}", acceptance);
            if ((acceptance != Rebex.Net.TlsCertificateAcceptance.Accept))
            {
                // The message text and the exception code are both derived from the acceptance
                // value. The code also depends on the negotiated version in _serverHello, so
                // _serverHello must be set before this is called, which holds at both call sites.
                string message = Rebex.Net.CertificateVerifier.qjcft(acceptance, side, chain, commonName);
                throw new Rebex.Net.TlsException(Rebex.Net.CertificateVerifier.ccigh(acceptance, (Rebex.Net.TlsProtocol)_serverHello.ddkxk), message);
            }
        }

        /// <summary>
        /// Parses one handshake record and dispatches it by the role in gdyjo.Entity. _cipher is
        /// passed to the parser and is still null before the first ServerHello is handled.
        /// </summary>
        protected override async System.Threading.Tasks.Task kwpzu(byte[] buffer, int index, int count)
        {
            mflin message = mflin.dmspa(buffer, index, count, gotlp, _cipher);
            // A record the parser cannot map to a message type ends the handshake rather than
            // being skipped.
            if (message == null)
            {
                throw new Rebex.Net.TlsException((hiirt)10, "Received unknown handshake message.");
            }
            if (gdyjo.Entity == Rebex.Net.TlsConnectionEnd.Client)
            {
                await ProcessClientHandshakeMessage(buffer, index, count, message).ConfigureAwait(false);
            }
            else
            {
                await ProcessServerHandshakeMessage(buffer, index, count, message).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Server-side state machine. Each message type updates shared fields, and the ClientHello
        /// branch sends the whole server flight. The order of the branches mirrors the expected
        /// order of client messages, but nothing here enforces it beyond the checks in each case.
        /// </summary>
        private async System.Threading.Tasks.Task ProcessServerHandshakeMessage(byte[] buffer, int index, int count, mflin message)
        {
            byte[] verifiedMessages = null;
            bqbjr type = message.bmymj;
            // A ClientHello begins a new transcript, so a renegotiation does not carry earlier
            // handshake bytes into key derivation.
            if (type == bqbjr.yopyd)
            {
                _handshakeMessages = new System.IO.MemoryStream();
            }
            else if (type == bqbjr.ysqjs)
            {
                // The transcript is copied before the CertificateVerify message is appended, so
                // gjcbk checks the signature over every earlier message but not over itself.
                verifiedMessages = _handshakeMessages.ToArray();
            }
            // HelloRequest-type (vlaoo) and Finished messages are kept out of the transcript on
            // arrival. A client Finished is appended later, only where the server's own verify
            // data must cover it.
            if ((type != bqbjr.vlaoo && type != bqbjr.dknle))
            {
                AppendHandshakeMessage(buffer, index, count);
            }
            switch (message.bmymj)
            {
                case bqbjr.yopyd:
                    {
                        if (!gdyjo.hcbvq)
                        {
                            _channel.sljnm(Rebex.Net.TlsDebugEventType.ClientHello, faxou.faagd, yvamu.tyvjl, buffer, index, count);
                        }
                        // After a completed handshake, a new ClientHello is refused with roald(1,
                        // 100, true) in three cases: renegotiation is disabled; client
                        // renegotiation is not allowed and uouvx is false; or secure renegotiation
                        // is required but was never established. Before the first completion these
                        // checks do not apply.
                        if (_handshakeCompleted && ((gdyjo.Options & Rebex.Net.TlsOptions.DisableRenegotiation) != 0 || ((gdyjo.Options & Rebex.Net.TlsOptions.AllowClientRenegotiation) == 0 && !uouvx) || ((gdyjo.Options & Rebex.Net.TlsOptions.RequireSecureRenegotiation) != 0 && !_secureRenegotiation)))
                        {
                            await roald(1, 100, true).ConfigureAwait(false);
                            break;
                        }
                        _clientHello = (mdgfg)message;
                        // A null cache from vwtga means no resumption and no registration of new
                        // session ids.
                        mviwu sessionCache = gdyjo.vwtga();
                        byte[] sessionId = null;
                        _session = null;
                        _resumingSession = false;
                        _clientVerifyPending = false;
                        if (sessionCache != null)
                        {
                            // Resumption is tried only when the client offered a non-empty session
                            // id that the cache still knows. The cached session's extended master
                            // secret flag becomes both the offered and the agreed value for this
                            // handshake.
                            if ((_clientHello.ejjze.Length > 0))
                            {
                                Rebex.Net.TlsSession cachedSession = sessionCache.tzyap(_clientHello.ejjze);
                                if ((cachedSession != null))
                                {
                                    _session = cachedSession;
                                    _resumingSession = true;
                                    _useExtendedMasterSecret = _extendedMasterSecret = cachedSession.fjrzg;
                                    sessionId = _session.jdizd;
                                    _channel.fioun(Rebex.Net.TlsDebugEventType.ResumingCachedSession, faxou.zukoa, yvamu.drupw);
                                }
                            }
                        }
                        // On a miss or with no cache, a new 32-byte id is produced by tttep.kskwe.
                        // It is registered in the cache with a null session, and the real session
                        // replaces it under the same id when Finished completes.
                        if (sessionId == null)
                        {
                            sessionId = new byte[32];
                            tttep.kskwe(sessionId, 0, 32);
                            if (sessionCache != null)
                            {
                                sessionCache.byztz(sessionId, null);
                            }
                        }
                        ngmaz extensions = new ngmaz();
                        // CheckRenegotiationInfo throws on a mismatch. When secure renegotiation
                        // holds, the reply extension carries both previous verify values, which
                        // are null or empty on a first handshake.
                        if (_useRenegotiationInfo)
                        {
                            CheckRenegotiationInfo(Rebex.Net.TlsConnectionEnd.Server);
                            if (_secureRenegotiation)
                            {
                                eyvdg.cvzzs(extensions, _clientVerifyData, _serverVerifyData);
                            }
                        }
                        // Extended master secret is considered only for a client version of 769 or
                        // above. The extension is echoed only when CheckExtendedMasterSecret has
                        // set _extendedMasterSecret.
                        if ((_useExtendedMasterSecret && _clientHello.pjouo >= 769))
                        {
                            CheckExtendedMasterSecret(Rebex.Net.TlsConnectionEnd.Server, _resumingSession);
                            if (_extendedMasterSecret)
                            {
                                eyvdg.mwmgo(extensions);
                            }
                        }
                        string requestedServerName = _clientHello.kgxth();
                        odbhi<string> requestedProtocols = _clientHello.vvyoj();
                        // Server name and application protocols from the ClientHello go into a
                        // selection object that gdyjo.ckcvk may change. givew then receives its
                        // uebrb, and the chosen protocol zopxs is echoed as an extension.
                        rrffi selection = new rrffi(requestedServerName, requestedProtocols, gdyjo.zxrew, true);
                        gdyjo.ckcvk(selection);
                        gdyjo.givew(selection.uebrb);
                        _applicationProtocol = selection.zopxs;
                        eyvdg.qjoqj(extensions, _applicationProtocol);
                        Rebex.Security.Certificates.CertificateChain serverChain;
                        // The hogpe constructor chooses the cipher and the certificate chain and
                        // returns them through out parameters, so _cipher and serverChain are
                        // valid only from here on.
                        _serverHello = new hogpe(gdyjo, selection, _clientHello, sessionId, extensions.lgzig(), out _cipher, out serverChain);
                        // The negotiated version is stored here and is used as the current
                        // protocol by later checks.
                        cnhbo = _serverHello.ddkxk;
                        if ((cnhbo >= 771))
                        {
                            // Signature algorithm preferences are read from the ClientHello only
                            // at version 771 or above.
                            _signatureAlgorithms = _clientHello.qgbvc();
                        }
                        else
                        {
                            _signatureAlgorithms = lpinh<byte>.qhpnk;
                        }
                        // Each server message follows the same pattern: SendMessage, which also
                        // appends it to the transcript, then a debug event, then toydm().
                        await SendMessage(_serverHello).ConfigureAwait(false);
                        _channel.jrmyc(Rebex.Net.TlsDebugEventType.ServerHello, faxou.ofkma, yvamu.tyvjl, _serverHello);
                        await toydm().ConfigureAwait(false);
                        if (_resumingSession)
                        {
                            // Resumption skips certificates and key exchange. Chains and master
                            // secret come from the cached session, ivgng derives the connection
                            // keys, and they are installed as pending keys in vqfce and ijtqc
                            // before ChangeCipherSpec is sent.
                            _serverCertificates = _session.wckpm;
                            _clientCertificates = _session.leurj;
                            _keys = new fqxvw(_cipher, Rebex.Net.TlsConnectionEnd.Server, _clientHello.nhntg, _serverHello.sklor);
                            _keys.evhwp = _session.hvadl;
                            _keys.ivgng();
                            vqfce = _keys.fmcvl;
                            ijtqc = _keys.ddprn;
                            zegok changeCipherSpec = new zegok();
                            await SendMessage(changeCipherSpec).ConfigureAwait(false);
                            _channel.jrmyc(Rebex.Net.TlsDebugEventType.ChangeCipherSpec, faxou.ofkma, yvamu.tyvjl, changeCipherSpec);
                            await toydm().ConfigureAwait(false);
                            // In a resumed handshake the server's Finished covers only ClientHello
                            // and ServerHello. The client's ChangeCipherSpec and Finished are then
                            // handled by the Finished case, which sends nothing more when
                            // resuming.
                            byte[] verifyData = _keys.uszgc(_handshakeMessages, Rebex.Net.TlsConnectionEnd.Server);
                            _serverVerifyData = verifyData;
                            grpza finished = new grpza(verifyData);
                            _channel.jrmyc(Rebex.Net.TlsDebugEventType.Finished, faxou.ofkma, yvamu.tyvjl, finished);
                            await SendMessage(finished).ConfigureAwait(false);
                            await toydm().ConfigureAwait(false);
                            break;
                        }
                        Rebex.Net.TlsKeyExchangeAlgorithm keyExchange = _cipher.KeyExchangeAlgorithm;
                        // Anonymous DH sends no Certificate message; every other key exchange
                        // sends serverChain.
                        if ((keyExchange != Rebex.Net.TlsKeyExchangeAlgorithm.DH_anon))
                        {
                            _serverCertificates = serverChain;
                            obtwc certificateMessage = new obtwc(serverChain, gdyjo);
                            await SendMessage(certificateMessage).ConfigureAwait(false);
                            _channel.jrmyc(Rebex.Net.TlsDebugEventType.Certificate, faxou.ofkma, yvamu.tyvjl, certificateMessage);
                            await toydm().ConfigureAwait(false);
                        }
                        _serverKey = null;
                        // Plain RSA sends a ServerKeyExchange only for an exportable cipher whose
                        // certificate key is larger than ccwhn bits. The temporary key from
                        // TemporaryRSAParameters is then signed with the certificate. For example,
                        // a 1024-bit certificate with a 512-bit ccwhn takes this path, and a
                        // 512-bit certificate does not.
                        if ((keyExchange == Rebex.Net.TlsKeyExchangeAlgorithm.RSA))
                        {
                            if ((_cipher.Exportable && serverChain[0].GetKeySize() > _cipher.ccwhn))
                            {
                                _serverKey = new Rebex.Security.Cryptography.AsymmetricKeyAlgorithm();
                                _serverKey.ImportKey(gdyjo.TemporaryRSAParameters);
                                System.Security.Cryptography.RSAParameters temporaryKey = _serverKey.GetPublicKey().GetRSAParameters();
                                _serverKeyExchange = new mfxow(serverChain[0], temporaryKey, _clientHello.nhntg, _serverHello.sklor, gotlp);
                            }
                        }
                        else if ((keyExchange == Rebex.Net.TlsKeyExchangeAlgorithm.ECDHE_RSA || keyExchange == Rebex.Net.TlsKeyExchangeAlgorithm.ECDHE_ECDSA))
                        {
                            // The curve comes from the ServerHello; GetValueOrDefault turns a
                            // missing value into 0, which is rejected.
                            bkcrl curveId = _serverHello.lwiei.GetValueOrDefault();
                            if (curveId == 0)
                            {
                                throw new Rebex.Net.TlsException((hiirt)80, "Unexpected algorithm.");
                            }
                            Rebex.Net.TlsEllipticCurve curve;
                            string curveOid;
                            string curveName;
                            int curveSize;
                            eyvdg.iomob(curveId, out curve, out curveOid, out curveName, out curveSize);
                            evmgu(Rebex.LogLevel.Debug, "Using ephemeral ECDH public key exchange with {0}.", curveName);
                            _serverKey = new Rebex.Security.Cryptography.AsymmetricKeyAlgorithm();
                            // A fresh key pair is generated on the chosen curve for every full
                            // handshake, and its public part vatis() is signed into the
                            // ServerKeyExchange.
                            _serverKey.GenerateKey((Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId)6, curveOid);
                            _serverKeyExchange = new mfxow(serverChain[0], _signatureAlgorithms, curveId, _serverKey.vatis(), _clientHello.nhntg, _serverHello.sklor, gotlp);
                        }
                        else
                        {
                            _serverKey = new Rebex.Security.Cryptography.AsymmetricKeyAlgorithm();
                            Rebex.Security.Cryptography.DiffieHellmanParameters dhParameters = default(Rebex.Security.Cryptography.DiffieHellmanParameters);
                            // P and G are cloned from the configured parameters, so importing and
                            // filling Y in dhParameters never writes into gdyjo's arrays.
                            dhParameters.P = (byte[])gdyjo.EphemeralDiffieHellmanParameters.P.Clone();
                            dhParameters.G = (byte[])gdyjo.EphemeralDiffieHellmanParameters.G.Clone();
                            _serverKey.ImportKey(dhParameters);
                            // Y is stretched to the prime's byte length by GetPaddedPublicKey
                            // before it is sent.
                            dhParameters.Y = GetPaddedPublicKey(_serverKey);
                            if (_cipher.KeyExchangeAlgorithm != Rebex.Net.TlsKeyExchangeAlgorithm.DH_anon)
                            {
                                _serverKeyExchange = new mfxow(serverChain[0], _signatureAlgorithms, dhParameters, _clientHello.nhntg, _serverHello.sklor, gotlp);
                            }
                            else
                            {
                                // For DH_anon the parameters are sent unsigned, since there is no
                                // certificate to sign with.
                                _serverKeyExchange = new mfxow(dhParameters);
                            }
                        }
                        // When plain RSA needs no temporary key, no ServerKeyExchange is built
                        // here.
                        if (_serverKeyExchange != null)
                        {
                            await SendMessage(_serverKeyExchange).ConfigureAwait(false);
                            _channel.jrmyc(Rebex.Net.TlsDebugEventType.ServerKeyExchange, faxou.ofkma, yvamu.tyvjl, _serverKeyExchange);
                            await toydm().ConfigureAwait(false);
                        }
                        // A CertificateRequest is sent for any non-zero CertificatePolicy.
                        if (gdyjo.CertificatePolicy != 0)
                        {
                            lyvxg certificateRequest = new lyvxg(gdyjo.vdbud(), gotlp);
                            await SendMessage(certificateRequest).ConfigureAwait(false);
                            _channel.jrmyc(Rebex.Net.TlsDebugEventType.CertificateRequest, faxou.ofkma, yvamu.tyvjl, certificateRequest);
                            await toydm().ConfigureAwait(false);
                        }
                        _serverHelloDone = new gxivq();
                        await SendMessage(_serverHelloDone).ConfigureAwait(false);
                        _channel.jrmyc(Rebex.Net.TlsDebugEventType.ServerHelloDone, faxou.ofkma, yvamu.tyvjl, _serverHelloDone);
                        await toydm().ConfigureAwait(false);
                        break;
                    }
                // A server never accepts a ServerHello. It is logged and then rejected.
                case bqbjr.dgomc:
                    {
                        _channel.sljnm(Rebex.Net.TlsDebugEventType.ServerHello, faxou.faagd, yvamu.tyvjl, buffer, index, count);
                        throw new Rebex.Net.TlsException((hiirt)10, yvbhm.qjjot("Received {0} from a client.", "ServerHello"));
                    }
                case bqbjr.vvmvj:
                    {
                        obtwc certificateMessage = (obtwc)message;
                        _channel.sljnm(Rebex.Net.TlsDebugEventType.Certificate, faxou.faagd, yvamu.tyvjl, buffer, index, count);
                        // A client Certificate is accepted only when the server's policy asked for
                        // one.
                        if (gdyjo.CertificatePolicy == 0)
                        {
                            throw new Rebex.Net.TlsException((hiirt)10);
                        }
                        _clientCertificates = certificateMessage.abluf();
                        // Sending an empty chain is allowed. Only a chain with a leaf requires a
                        // following CertificateVerify.
                        _clientVerifyPending = _clientCertificates != null && _clientCertificates.LeafCertificate != null;
                        break;
                    }
                case bqbjr.lzqmk:
                    {
                        try
                        {
                            _clientKeyExchange = (bfadh)message;
                            _channel.sljnm(Rebex.Net.TlsDebugEventType.ClientKeyExchange, faxou.faagd, yvamu.tyvjl, buffer, index, count);
                            // With RequireClientCertificate, a missing Certificate message fails
                            // here at ClientKeyExchange.
                            if (gdyjo.CertificatePolicy == Rebex.Net.TlsCertificatePolicy.RequireClientCertificate && _clientCertificates == null)
                            {
                                throw new Rebex.Net.TlsException((hiirt)46);
                            }
                            jfbmx premasterSecret = null;
                            byte[] secret = null;
                            Rebex.Net.TlsKeyExchangeAlgorithm keyExchange = _cipher.KeyExchangeAlgorithm;
                            // Failures while computing a DH or ECDH secret are swallowed and leave
                            // secret null. The code after this branch then substitutes a fresh
                            // 48-byte value, so no exception escapes from this step.
                            if (keyExchange != Rebex.Net.TlsKeyExchangeAlgorithm.RSA)
                            {
                                try
                                {
                                    if (keyExchange == Rebex.Net.TlsKeyExchangeAlgorithm.ECDHE_RSA || keyExchange == Rebex.Net.TlsKeyExchangeAlgorithm.ECDHE_ECDSA)
                                    {
                                        byte[] clientPublicKey = _clientKeyExchange.uhzvl(true);
                                        // aprpt may return null. The ECDH secret is then supplied
                                        // through a KeyMaterialDeriver wrapped in oqjnx instead of
                                        // raw bytes.
                                        secret = _serverKey.aprpt(clientPublicKey);
                                        if (secret == null)
                                        {
                                            premasterSecret = new oqjnx(_serverKey.GetKeyMaterialDeriver(clientPublicKey));
                                        }
                                    }
                                    else
                                    {
                                        byte[] clientPublicValue = _clientKeyExchange.uhzvl(false);
                                        secret = _serverKey.sbuyt(clientPublicValue);
                                    }
                                }
                                catch
                                {
                                    secret = null;
                                }
                            }
                            else
                            {
                                try
                                {
                                    // Without a ServerKeyExchange, the RSA key exchange is
                                    // processed with the certificate's leaf. Otherwise it uses the
                                    // temporary key, which is disposed at once.
                                    if (_serverKeyExchange == null)
                                    {
                                        _clientKeyExchange.zydmd(_serverHello.ddkxk, _serverCertificates.LeafCertificate);
                                    }
                                    else
                                    {
                                        _clientKeyExchange.ntxwf(_serverHello.ddkxk, _serverKey);
                                        _serverKey.Dispose();
                                    }
                                    secret = _clientKeyExchange.kvznm;
                                }
                                catch
                                {
                                    secret = null;
                                }
                                if (secret != null)
                                {
                                    // An RSA premaster secret must be exactly 48 bytes long. Its
                                    // first two bytes must also equal the ClientHello version,
                                    // unless SkipRollbackDetection is set. For example, a client
                                    // version of 771 requires the bytes 3 and 3, since (3 << 8) +
                                    // 3 = 771. A rejected secret is zeroed before being dropped.
                                    if (secret.Length != 48)
                                    {
                                        System.Array.Clear(secret, 0, secret.Length);
                                        secret = null;
                                    }
                                    else if ((gdyjo.Options & Rebex.Net.TlsOptions.SkipRollbackDetection) == 0 && (secret[0] << 8) + secret[1] != _clientHello.pjouo)
                                    {
                                        System.Array.Clear(secret, 0, secret.Length);
                                        secret = null;
                                    }
                                }
                            }
                            if (premasterSecret == null)
                            {
                                // Any missing or rejected secret is replaced by 48 bytes from
                                // tttep.kskwe, and the handshake continues without raising an
                                // error here.
                                if (secret == null)
                                {
                                    secret = new byte[48];
                                    tttep.kskwe(secret, 0, 48);
                                }
                                premasterSecret = new ywygh(secret);
                            }
                            _keys = new fqxvw(_cipher, Rebex.Net.TlsConnectionEnd.Server, _clientHello.nhntg, _serverHello.sklor);
                            // With extended master secret, the transcript up to and including this
                            // ClientKeyExchange goes into the master secret. Otherwise null is
                            // passed.
                            _keys.arpug(premasterSecret, (_extendedMasterSecret ? _handshakeMessages : null));
                            _keys.ivgng();
                            // The derived keys become pending keys, to be used once the client's
                            // ChangeCipherSpec arrives.
                            vqfce = _keys.fmcvl;
                            ijtqc = _keys.ddprn;
                        }
                        finally
                        {
                            // _serverKey is disposed whether or not key processing threw. The
                            // server chain is replaced by its hpwxz() result.
                            if (_serverKey != null)
                            {
                                _serverKey.Dispose();
                            }
                            if (_serverCertificates != null)
                            {
                                _serverCertificates = _serverCertificates.hpwxz();
                            }
                        }
                        break;
                    }
                case bqbjr.ysqjs:
                    {
                        _channel.sljnm(Rebex.Net.TlsDebugEventType.CertificateVerify, faxou.faagd, yvamu.tyvjl, buffer, index, count);
                        zxfjl certificateVerify = (zxfjl)message;
                        // A CertificateVerify without a preceding client certificate is rejected.
                        if (_clientCertificates == null)
                        {
                            throw new Rebex.Net.TlsException((hiirt)42);
                        }
                        // The hpwxz() copy is disposed by the using block once the signature and
                        // chain checks are done. The signature is checked before the chain is
                        // verified.
                        using (Rebex.Security.Certificates.CertificateChain clientChain = _clientCertificates.hpwxz())
                        {
                            Rebex.Security.Certificates.Certificate clientLeaf = clientChain.LeafCertificate;
                            _keys.gjcbk(verifiedMessages, clientLeaf, _signatureAlgorithms, certificateVerify);
                            VerifyCertificateChain(null, "client", clientChain);
                            _clientVerifyPending = false;
                        }
                        break;
                    }
                case bqbjr.dknle:
                    {
                        grpza finished = (grpza)message;
                        _channel.sljnm(Rebex.Net.TlsDebugEventType.Finished, faxou.faagd, yvamu.tyvjl, buffer, index, count);
                        // The client sent a certificate but no CertificateVerify, so its Finished
                        // is refused.
                        if (_clientVerifyPending)
                        {
                            throw new Rebex.Net.TlsException((hiirt)10);
                        }
                        // If pending keys are still held in vqfce, or ezmtt is okqoh.bsflz, the
                        // client's ChangeCipherSpec has not been processed. That makes this
                        // Finished out of order.
                        if ((vqfce != null || ezmtt == okqoh.bsflz))
                        {
                            throw new Rebex.Net.TlsException((hiirt)10, "Received Finished, but the preceding ChangeCipherSpec was missing.");
                        }
                        // The expected client verify data covers the transcript before this
                        // Finished, which was not appended on arrival. tttep.nlxln compares it
                        // with the received data.
                        byte[] verifyData = _keys.uszgc(_handshakeMessages, Rebex.Net.TlsConnectionEnd.Client);
                        _clientVerifyData = verifyData;
                        if ((!tttep.nlxln(verifyData, finished.difvq)))
                        {
                            throw new Rebex.Net.TlsException((hiirt)51, "Invalid Finished verify data.");
                        }
                        // In a full handshake the server answers now. It appends the client's
                        // Finished first, so its own verify data covers it.
                        if (!_resumingSession)
                        {
                            zegok changeCipherSpec = new zegok();
                            await SendMessage(changeCipherSpec).ConfigureAwait(false);
                            _channel.jrmyc(Rebex.Net.TlsDebugEventType.ChangeCipherSpec, faxou.ofkma, yvamu.tyvjl, changeCipherSpec);
                            await toydm().ConfigureAwait(false);
                            AppendHandshakeMessage(buffer, index, count);
                            verifyData = _keys.uszgc(_handshakeMessages, Rebex.Net.TlsConnectionEnd.Server);
                            _serverVerifyData = verifyData;
                            finished = new grpza(verifyData);
                            _channel.jrmyc(Rebex.Net.TlsDebugEventType.Finished, faxou.ofkma, yvamu.tyvjl, finished);
                            await SendMessage(finished).ConfigureAwait(false);
                            await toydm().ConfigureAwait(false);
                        }
                        _handshakeMessages = null;
                        // sgnzn is true only when DoNotInsertEmptyFragment is unset, the cipher is
                        // CBC and the version is 769 or lower.
                        sgnzn = !((gdyjo.Options & Rebex.Net.TlsOptions.DoNotInsertEmptyFragment) != 0 || !_cipher.Cbc || _serverHello.ddkxk > 769);
                        if (!_resumingSession)
                        {
                            // Only full handshakes store a session, under the ServerHello's
                            // session id. Resumed sessions already sit in the cache.
                            mviwu sessionCache = gdyjo.vwtga();
                            if (sessionCache != null)
                            {
                                Rebex.Net.TlsSession newSession = new Rebex.Net.TlsSession(_serverHello.bihfq, _keys.evhwp, _serverCertificates, _clientCertificates, _extendedMasterSecret);
                                sessionCache.byztz(_serverHello.bihfq, newSession);
                            }
                        }
                        // _handshakeCompleted is set before yjcyw runs, so code reached from there
                        // already sees the handshake as finished.
                        _handshakeCompleted = true;
                        await yjcyw().ConfigureAwait(false);
                        break;
                    }
                case bqbjr.vlaoo:
                    {
                        // A server only logs a received HelloRequest-type message and takes no
                        // other action.
                        _channel.sljnm(Rebex.Net.TlsDebugEventType.HelloRequest, faxou.faagd, yvamu.tyvjl, buffer, index, count);
                        break;
                    }
                default:
                    {
                        // Unknown message types are logged and ignored on the server, though they
                        // were already appended to the transcript.
                        _channel.sljnm(Rebex.Net.TlsDebugEventType.UnknownHandshakeMessage, faxou.faagd, yvamu.drupw, buffer, index, count);
                        break;
                    }
            }
        }

        /// <summary>
        /// Client-side state machine. It stores server messages as they arrive and does all of its
        /// key work when ServerHelloDone comes. The transcript rules match the server side:
        /// HelloRequest-type and Finished messages are not appended on arrival.
        /// </summary>
        private async System.Threading.Tasks.Task ProcessClientHandshakeMessage(byte[] buffer, int index, int count, mflin message)
        {
            bqbjr type = message.bmymj;
            if ((type != bqbjr.vlaoo && type != bqbjr.dknle))
            {
                AppendHandshakeMessage(buffer, index, count);
            }
            switch (message.bmymj)
            {
                case bqbjr.yopyd:
                    {
                        _channel.sljnm(Rebex.Net.TlsDebugEventType.ClientHello, faxou.faagd, yvamu.tyvjl, buffer, index, count);
                        throw new Rebex.Net.TlsException((hiirt)10, yvbhm.qjjot("Received {0} from a server.", "ClientHello"));
                    }
                case bqbjr.dgomc:
                    {
                        _serverHello = (hogpe)message;
                        if (!gdyjo.hcbvq)
                        {
                            _channel.sljnm(Rebex.Net.TlsDebugEventType.ServerHello, faxou.faagd, yvamu.tyvjl, buffer, index, count);
                        }
                        // A different server version is only logged here. The value reported as
                        // requested is 772 when hcbvq is set, and otherwise the ClientHello
                        // version.
                        if ((_serverHello.ddkxk != _clientHello.pjouo))
                        {
                            string requestedVersion = Rebex.Net.TlsCipher.elhvk((Rebex.Net.TlsProtocol)((gdyjo.hcbvq ? 772 : _clientHello.pjouo)));
                            evmgu(Rebex.LogLevel.Info, "Client requested {0}, server is asking for {1}.", requestedVersion, Rebex.Net.TlsCipher.elhvk((Rebex.Net.TlsProtocol)_serverHello.ddkxk));
                        }
                        // The cipher is chosen from the ClientHello's offer and the allowed
                        // versions in oltde(), and cnhbo records the server's version for later
                        // checks.
                        _cipher = _clientHello.juspp(_serverHello, gdyjo.oltde());
                        evmgu(Rebex.LogLevel.Info, "Negotiating {0}.", _cipher);
                        cnhbo = _serverHello.ddkxk;
                        _applicationProtocol = _serverHello.vuthm();
                        if (_useRenegotiationInfo)
                        {
                            CheckRenegotiationInfo(Rebex.Net.TlsConnectionEnd.Client);
                        }
                        // Resumption is detected only when the client offered a non-empty session
                        // id and the server echoed exactly that id.
                        bool resumed = ((_clientHello.ejjze.Length > 0) && tttep.nlxln(_clientHello.ejjze, _serverHello.bihfq));
                        if (_useExtendedMasterSecret)
                        {
                            CheckExtendedMasterSecret(Rebex.Net.TlsConnectionEnd.Client, resumed);
                        }
                        if (resumed)
                        {
                            // On resumption the master secret comes from the session set in cgfhn,
                            // and the keys are installed as pending keys at once. The next server
                            // messages are ChangeCipherSpec and Finished, with no certificate or
                            // key exchange.
                            _channel.fioun(Rebex.Net.TlsDebugEventType.ResumingCachedSession, faxou.zukoa, yvamu.drupw);
                            _serverCertificates = _session.wckpm;
                            _keys = new fqxvw(_cipher, Rebex.Net.TlsConnectionEnd.Client, _clientHello.nhntg, _serverHello.sklor);
                            _keys.evhwp = _session.hvadl;
                            _keys.ivgng();
                            vqfce = _keys.fmcvl;
                            ijtqc = _keys.ddprn;
                            _resumingSession = true;
                        }
                        else
                        {
                            // A full handshake drops the configured session, so crghq later builds
                            // a new one.
                            _resumingSession = false;
                            _session = null;
                        }

                        break;
                    }
                case bqbjr.vvmvj:
                    {
                        obtwc certificateMessage = (obtwc)message;
                        _channel.sljnm(Rebex.Net.TlsDebugEventType.Certificate, faxou.faagd, yvamu.tyvjl, buffer, index, count);
                        _serverCertificates = certificateMessage.abluf();
                        Rebex.Security.Certificates.Certificate serverLeaf = ((_serverCertificates != null) ? _serverCertificates.LeafCertificate : null);
                        Rebex.Security.Certificates.KeyAlgorithm keyAlgorithm = ((serverLeaf != null) ? serverLeaf.KeyAlgorithm : unchecked((Rebex.Security.Certificates.KeyAlgorithm)(-1)));
                        // A certificate is never expected with anonymous DH.
                        if ((_cipher.KeyExchangeAlgorithm == Rebex.Net.TlsKeyExchangeAlgorithm.DH_anon))
                        {
                            throw new Rebex.Net.TlsException((hiirt)10, "Received unexpected server certificate while negotiating anonymous cipher.");
                        }
                        // A leaf with key algorithm 4 is accepted only at version 771 or above and
                        // when the cipher expects algorithm 3. Any other case is rejected.
                        if ((keyAlgorithm == (Rebex.Security.Certificates.KeyAlgorithm)4))
                        {
                            if ((cnhbo >= 771) && _cipher.gwsyp == (Rebex.Security.Certificates.KeyAlgorithm)3)
                            {
                                break;
                            }
                            throw new Rebex.Net.TlsException((hiirt)10, "Received unsuitable server certificate.");
                        }
                        // A missing leaf (the -1 value) or a key algorithm different from the
                        // cipher's gwsyp is rejected.
                        if ((keyAlgorithm == (Rebex.Security.Certificates.KeyAlgorithm)(-1) || keyAlgorithm != _cipher.gwsyp))
                        {
                            throw new Rebex.Net.TlsException((hiirt)10, "Received unsuitable server certificate.");
                        }
                        if ((keyAlgorithm == (Rebex.Security.Certificates.KeyAlgorithm)3))
                        {
                            // For algorithm 3, the curve read from the certificate must be
                            // non-zero and one that the ClientHello offered.
                            bkcrl curveId = eyvdg.qqzmc(serverLeaf);
                            if (((curveId != 0) && _clientHello.qtpge(curveId)))
                            {
                                break;
                            }
                            throw new Rebex.Net.TlsException((hiirt)10, "Received unexpected server certificate while negotiating anonymous cipher.");
                        }
                        break;
                    }
                case bqbjr.jqsvg:
                    {
                        // ServerKeyExchange and CertificateRequest are only stored here. Their
                        // content is checked and used when ServerHelloDone arrives.
                        _serverKeyExchange = (mfxow)message;
                        _channel.sljnm(Rebex.Net.TlsDebugEventType.ServerKeyExchange, faxou.faagd, yvamu.tyvjl, buffer, index, count);
                        break;
                    }
                case bqbjr.wbqxw:
                    {
                        _certificateRequest = (lyvxg)message;
                        _channel.sljnm(Rebex.Net.TlsDebugEventType.CertificateRequest, faxou.faagd, yvamu.tyvjl, buffer, index, count);
                        break;
                    }
                case bqbjr.dwajd:
                    {
                        _serverHelloDone = (gxivq)message;
                        _channel.sljnm(Rebex.Net.TlsDebugEventType.ServerHelloDone, faxou.faagd, yvamu.tyvjl, buffer, index, count);
                        Rebex.Net.TlsKeyExchangeAlgorithm keyExchange = _cipher.KeyExchangeAlgorithm;
                        // Pending keys left from an unfinished handshake mean a second
                        // ServerHelloDone, so it is rejected.
                        if ((vqfce != null || ijtqc != null))
                        {
                            throw new Rebex.Net.TlsException((hiirt)10, "Received ServerHelloDone, but another handshake is already pending.");
                        }
                        Rebex.Security.Certificates.CertificateChain serverChain;
                        Rebex.Security.Certificates.Certificate serverLeaf;
                        bool needsKeyExchange;
                        if ((_serverCertificates != null))
                        {
                            // The certificate is verified against _serverName on an hpwxz() copy,
                            // which is disposed after key exchange setup.
                            serverChain = _serverCertificates.hpwxz();
                            serverLeaf = serverChain.LeafCertificate;
                            VerifyCertificateChain(_serverName, "server", serverChain);
                            int keySize = serverLeaf.GetKeySize();
                            // needsKeyExchange says whether a ServerKeyExchange must be present.
                            // For RSA it is needed only for an exportable cipher whose certificate
                            // key exceeds ccwhn bits. It is always needed for the other key
                            // exchanges and for DH_anon.
                            needsKeyExchange = ((_cipher.KeyExchangeAlgorithm == Rebex.Net.TlsKeyExchangeAlgorithm.RSA) ? (_cipher.Exportable && (keySize > _cipher.ccwhn)) : true);
                        }
                        else
                        {
                            // A missing certificate is allowed only with DH_anon.
                            if (keyExchange != Rebex.Net.TlsKeyExchangeAlgorithm.DH_anon)
                            {
                                throw new Rebex.Net.TlsException((hiirt)10, "Received ServerHelloDone, but the certificate was not received from the server.");
                            }
                            serverChain = null;
                            serverLeaf = null;
                            needsKeyExchange = true;
                        }
                        Rebex.Security.Cryptography.AsymmetricKeyAlgorithm rsaKey = null;
                        Rebex.Security.Cryptography.AsymmetricKeyAlgorithm agreementKey = null;
                        byte[] sharedSecret = null;
                        byte[] clientPublicKey = null;
                        bool ellipticCurve = false;
                        jfbmx premasterSecret = null;
                        // Without a ServerKeyExchange the premaster is encrypted to the
                        // certificate's own RSA key. serverLeaf is non-null here, because the
                        // no-certificate path sets needsKeyExchange and has already thrown.
                        if ((_serverKeyExchange == null))
                        {
                            if (needsKeyExchange)
                            {
                                throw new Rebex.Net.TlsException((hiirt)40, "ServerKeyExchange message was not sent by the server.");
                            }
                            if ((serverLeaf.KeyAlgorithm != 0))
                            {
                                throw new Rebex.Net.TlsException((hiirt)42);
                            }
                            rsaKey = new Rebex.Security.Cryptography.AsymmetricKeyAlgorithm();
                            System.Security.Cryptography.RSAParameters rsaParameters = serverLeaf.GetRSAParameters();
                            rsaKey.ImportKey(rsaParameters);
                        }
                        else
                        {
                            if ((!needsKeyExchange))
                            {
                                throw new Rebex.Net.TlsException((hiirt)40, "Received unexpected {0}.");
                            }
                            // The signature over the key exchange parameters and both random
                            // values is checked whenever a certificate exists. With DH_anon there
                            // is no certificate to check against.
                            if ((serverLeaf != null))
                            {
                                iqzvu(Rebex.LogLevel.Debug, "Verifying server key exchange signature.");
                                if ((!_serverKeyExchange.drlnz(serverLeaf, _signatureAlgorithms, _clientHello.nhntg, _serverHello.sklor)))
                                {
                                    throw new Rebex.Net.TlsException((hiirt)51, "Unable to verify ServerKeyExchange signature.");
                                }
                            }
                            if ((keyExchange == Rebex.Net.TlsKeyExchangeAlgorithm.RSA))
                            {
                                rsaKey = new Rebex.Security.Cryptography.AsymmetricKeyAlgorithm();
                                System.Security.Cryptography.RSAParameters temporaryKey = _serverKeyExchange.lipma();
                                // mujrb gives a byte length, so 64 bytes of modulus count as 512
                                // bits. An exportable cipher refuses a temporary key longer than
                                // ccwhn bits.
                                if (((_cipher.Exportable) && (tttep.mujrb(temporaryKey.Modulus) * 8) > _cipher.ccwhn))
                                {
                                    throw new Rebex.Net.TlsException((hiirt)60, "Invalid key length for exportable cipher.");
                                }
                                rsaKey.ImportKey(temporaryKey);
                            }
                            else if ((keyExchange == Rebex.Net.TlsKeyExchangeAlgorithm.ECDHE_RSA || keyExchange == Rebex.Net.TlsKeyExchangeAlgorithm.ECDHE_ECDSA))
                            {
                                bkcrl curveId = _serverKeyExchange.tiipd();
                                Rebex.Net.TlsEllipticCurve curve;
                                string curveOid;
                                string curveName;
                                int curveSize;
                                // The curve must be known to iomob and must also have been offered
                                // in the ClientHello.
                                if (!eyvdg.iomob(curveId, out curve, out curveOid, out curveName, out curveSize))
                                {
                                    throw new Rebex.Net.TlsException((hiirt)40, "Unsupported curve.");
                                }
                                if ((!_clientHello.qtpge(curveId)))
                                {
                                    throw new Rebex.Net.TlsException((hiirt)40, "Server is trying to use a curve that is not supported by the client.");
                                }
                                evmgu(Rebex.LogLevel.Debug, "Using ephemeral ECDH public key exchange with {0}.", curveName);
                                byte[] serverPublicKey = _serverKeyExchange.qfsib();
                                ellipticCurve = true;
                                agreementKey = new Rebex.Security.Cryptography.AsymmetricKeyAlgorithm();
                                // A new client key pair on that curve supplies the public value
                                // for ClientKeyExchange. As on the server, a null aprpt result
                                // switches to the deriver-based oqjnx premaster.
                                agreementKey.xbbgb((Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId)6, curveOid, 0);
                                clientPublicKey = agreementKey.vatis();
                                sharedSecret = agreementKey.aprpt(serverPublicKey);
                                if ((sharedSecret == null))
                                {
                                    Rebex.Security.Cryptography.KeyMaterialDeriver deriver = agreementKey.GetKeyMaterialDeriver(serverPublicKey);
                                    premasterSecret = new oqjnx(deriver);
                                }
                                else
                                {
                                    premasterSecret = new ywygh(sharedSecret);
                                }
                            }
                            else
                            {
                                agreementKey = new Rebex.Security.Cryptography.AsymmetricKeyAlgorithm();
                                iqzvu(Rebex.LogLevel.Debug, "Received ephemeral Diffie-Hellman prime.");
                                Rebex.Security.Cryptography.DiffieHellmanParameters dhParameters = _serverKeyExchange.tofbi();
                                byte[] serverPublicValue = dhParameters.Y;
                                agreementKey.ImportKey(dhParameters);
                                // The prime size comes from the imported parameters. For example,
                                // a 1024-bit prime fails when MinimumDiffieHellmanKeySize is 2048.
                                int primeSize = agreementKey.KeySize;
                                int minimumPrimeSize = gdyjo.MinimumDiffieHellmanKeySize;
                                evmgu(Rebex.LogLevel.Debug, "Ephemeral Diffie-Hellman prime size is {0} bits (minimum allowed size is {1} bits).", primeSize, minimumPrimeSize);
                                if ((primeSize < minimumPrimeSize))
                                {
                                    throw new Rebex.Net.TlsException((hiirt)40, "Ephemeral Diffie-Hellman prime received from the server is considered weak.");
                                }
                                // The client's public value is padded to the prime's byte length.
                                // The shared secret is computed against the server's Y.
                                clientPublicKey = GetPaddedPublicKey(agreementKey);
                                sharedSecret = agreementKey.sbuyt(serverPublicValue);
                                if ((gdyjo.Options & Rebex.Net.TlsOptions.EnableWrongSchannelPaddingWorkaround) != 0)
                                {
                                    // With EnableWrongSchannelPaddingWorkaround set, the shared
                                    // secret is passed through eyvdg.mefkn before it becomes the
                                    // premaster.
                                    sharedSecret = eyvdg.mefkn(sharedSecret, agreementKey.KeySize, dhParameters);
                                }
                                premasterSecret = new ywygh(sharedSecret);
                            }
                        }

                        if ((serverChain != null))
                        {
                            serverChain.Dispose();
                        }
                        if ((_certificateRequest != null))
                        {
                            // When no client chain is set yet, the CertificateRequestHandler is
                            // asked for one. Its exceptions are wrapped, and a chain without a
                            // leaf is ignored.
                            if ((_clientCertificates == null))
                            {
                                Rebex.Security.Certificates.CertificateChain requestedChain;
                                try
                                {
                                    iqzvu(Rebex.LogLevel.Debug, "Client certificate authentication was requested.");
                                    requestedChain = gdyjo.CertificateRequestHandler.Request(_channel.jwpie, _certificateRequest.yemxl);
                                }
                                catch (System.Exception ex)
                                {
                                    throw new Rebex.Net.TlsException("An exception occurred in certificate request handler.", ex);
                                }
                                if ((requestedChain != null))
                                {
                                    if ((requestedChain.LeafCertificate != null))
                                    {
                                        _clientCertificates = requestedChain;
                                    }
                                }
                            }
                            // A Certificate message is sent even when empty, if the negotiated
                            // version is 769 or above. Below that, with no certificate, an alert
                            // built from 1 and 41 is sent in its place.
                            if (((_clientCertificates != null) || _serverHello.ddkxk >= 769))
                            {
                                if ((_clientCertificates == null))
                                {
                                    iqzvu(Rebex.LogLevel.Debug, "No suitable client certificate is available.");
                                }
                                else
                                {
                                    evmgu(Rebex.LogLevel.Debug, "Suitable client certificate is available ('{0}').", new System.Object[] { _clientCertificates.LeafCertificate.GetSubjectName() });
                                }
                                obtwc certificateMessage = new obtwc(_clientCertificates, gdyjo);
                                await SendMessage(certificateMessage).ConfigureAwait(false);
                                _channel.jrmyc(Rebex.Net.TlsDebugEventType.Certificate, faxou.ofkma, yvamu.tyvjl, certificateMessage);
                            }
                            else
                            {
                                jcaea alert = new jcaea((fverx)1, (hiirt)41);
                                await SendMessage(alert).ConfigureAwait(false);
                                evmgu(Rebex.LogLevel.Debug, "{0} was sent.", new System.Object[] { alert });
                                _channel.jrmyc(Rebex.Net.TlsDebugEventType.Alert, faxou.ofkma, yvamu.tyvjl, alert);
                            }
                            await toydm().ConfigureAwait(false);
                        }
                        if ((rsaKey != null))
                        {
                            // For RSA the premaster is created inside the ClientKeyExchange from
                            // the ClientHello version, which is the value the server side checks
                            // against the first two bytes. The key is then disposed.
                            _clientKeyExchange = new bfadh(_clientHello.pjouo);
                            _clientKeyExchange.cufwm(_serverHello.ddkxk, rsaKey);
                            premasterSecret = new ywygh(_clientKeyExchange.kvznm);
                            rsaKey.Dispose();
                        }
                        else
                        {
                            // For DH and ECDH the message carries only the client's public value.
                            // The premaster was computed above.
                            _clientKeyExchange = new bfadh(clientPublicKey, ellipticCurve);
                        }

                        // ClientKeyExchange is sent and appended before key derivation, so an
                        // extended master secret covers it.
                        await SendMessage(_clientKeyExchange).ConfigureAwait(false);
                        _channel.jrmyc(Rebex.Net.TlsDebugEventType.ClientKeyExchange, faxou.ofkma, yvamu.tyvjl, _clientKeyExchange);
                        _keys = new fqxvw(_cipher, Rebex.Net.TlsConnectionEnd.Client, _clientHello.nhntg, _serverHello.sklor);
                        _keys.arpug(premasterSecret, (_extendedMasterSecret ? _handshakeMessages : null));
                        _keys.ivgng();
                        if ((agreementKey != null))
                        {
                            agreementKey.Dispose();
                        }
                        if ((_clientCertificates != null))
                        {
                            iqzvu(Rebex.LogLevel.Info, "Performing client certificate authentication.");
                            Rebex.Security.Certificates.Certificate clientLeaf = _clientCertificates.LeafCertificate;
                            // CertificateVerify signs the transcript through ClientKeyExchange.
                            // ToArray is taken before this message is sent and appended.
                            zxfjl certificateVerify = _keys.pbqks(_handshakeMessages.ToArray(), clientLeaf, _signatureAlgorithms, gdyjo.tcmiz, gotlp);
                            await SendMessage(certificateVerify).ConfigureAwait(false);
                            _channel.jrmyc(Rebex.Net.TlsDebugEventType.CertificateVerify, faxou.ofkma, yvamu.tyvjl, certificateVerify);
                        }
                        // Pending keys are set before ChangeCipherSpec goes out. The client's
                        // Finished verify data covers everything sent so far.
                        vqfce = _keys.fmcvl;
                        ijtqc = _keys.ddprn;
                        zegok changeCipherSpec = new zegok();
                        await SendMessage(changeCipherSpec).ConfigureAwait(false);
                        _channel.jrmyc(Rebex.Net.TlsDebugEventType.ChangeCipherSpec, faxou.ofkma, yvamu.tyvjl, changeCipherSpec);
                        byte[] verifyData = _keys.uszgc(_handshakeMessages, Rebex.Net.TlsConnectionEnd.Client);
                        _clientVerifyData = verifyData;
                        // In a full handshake the client's Finished is the first one, so its data
                        // goes into _firstFinishedData.
                        _firstFinishedData = verifyData;
                        grpza finished = new grpza(verifyData);
                        _channel.jrmyc(Rebex.Net.TlsDebugEventType.Finished, faxou.ofkma, yvamu.tyvjl, finished);
                        await SendMessage(finished).ConfigureAwait(false);
                        await toydm().ConfigureAwait(false);
                        break;
                    }
                // Client-only messages arriving from a server are logged and rejected.
                case bqbjr.ysqjs:
                    {
                        _channel.sljnm(Rebex.Net.TlsDebugEventType.CertificateVerify, faxou.faagd, yvamu.tyvjl, buffer, index, count);
                        throw new Rebex.Net.TlsException((hiirt)10, yvbhm.qjjot("Received {0} from a server.", "CertificateVerify"));
                    }
                case bqbjr.lzqmk:
                    {
                        _channel.sljnm(Rebex.Net.TlsDebugEventType.ClientKeyExchange, faxou.faagd, yvamu.tyvjl, buffer, index, count);
                        throw new Rebex.Net.TlsException((hiirt)10, yvbhm.qjjot("Received {0} from a server.", "ClientKeyExchange"));
                    }
                case bqbjr.dknle:
                    {
                        grpza finished = (grpza)message;
                        _channel.sljnm(Rebex.Net.TlsDebugEventType.Finished, faxou.faagd, yvamu.tyvjl, buffer, index, count);
                        // As on the server, pending keys still held or the ezmtt state mean
                        // ChangeCipherSpec was skipped.
                        if ((vqfce != null || ezmtt == okqoh.bsflz))
                        {
                            throw new Rebex.Net.TlsException((hiirt)10, "Received Finished, but the preceding ChangeCipherSpec was missing.");
                        }
                        // The server's verify data is checked over the transcript without this
                        // Finished.
                        byte[] verifyData = _keys.uszgc(_handshakeMessages, Rebex.Net.TlsConnectionEnd.Server);
                        _serverVerifyData = verifyData;
                        if ((!tttep.nlxln(verifyData, finished.difvq)))
                        {
                            throw new Rebex.Net.TlsException((hiirt)51, "Invalid Finished verify data.");
                        }
                        // When resuming, the server's Finished came first. The client records it,
                        // appends it, and then sends its own ChangeCipherSpec and Finished
                        // computed over that longer transcript.
                        if ((_resumingSession))
                        {
                            _firstFinishedData = verifyData;
                            AppendHandshakeMessage(buffer, index, count);
                            zegok changeCipherSpec = new zegok();
                            await SendMessage(changeCipherSpec).ConfigureAwait(false);
                            _channel.jrmyc(Rebex.Net.TlsDebugEventType.ChangeCipherSpec, faxou.ofkma, yvamu.tyvjl, changeCipherSpec);
                            await toydm().ConfigureAwait(false);
                            verifyData = _keys.uszgc(_handshakeMessages, Rebex.Net.TlsConnectionEnd.Client);
                            _clientVerifyData = verifyData;
                            finished = new grpza(verifyData);
                            _channel.jrmyc(Rebex.Net.TlsDebugEventType.Finished, faxou.ofkma, yvamu.tyvjl, finished);
                            await SendMessage(finished).ConfigureAwait(false);
                            await toydm().ConfigureAwait(false);
                        }
                        _handshakeMessages = null;
                        sgnzn = !((gdyjo.Options & Rebex.Net.TlsOptions.DoNotInsertEmptyFragment) != 0 || !_cipher.Cbc || _serverHello.ddkxk > 769);
                        _handshakeCompleted = true;
                        await yjcyw().ConfigureAwait(false);
                        break;
                    }
                case bqbjr.vlaoo:
                    {
                        _channel.sljnm(Rebex.Net.TlsDebugEventType.HelloRequest, faxou.faagd, yvamu.tyvjl, buffer, index, count);
                        // After a completed handshake, a HelloRequest-type message is refused when
                        // renegotiation is disabled, or when secure renegotiation is required but
                        // was not established. Otherwise cgfhn starts a new ClientHello.
                        if ((_handshakeCompleted && ((gdyjo.Options & Rebex.Net.TlsOptions.DisableRenegotiation) != 0 || ((gdyjo.Options & Rebex.Net.TlsOptions.RequireSecureRenegotiation) != 0 && !_secureRenegotiation))))
                        {
                            await roald(1, 100, true).ConfigureAwait(false);
                        }
                        else
                        {
                            await cgfhn().ConfigureAwait(false);
                        }
                        break;
                    }
                default:
                    {
                        _channel.sljnm(Rebex.Net.TlsDebugEventType.UnknownHandshakeMessage, faxou.faagd, yvamu.drupw, buffer, index, count);
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns the public value stretched to the key's byte length. For example, KeySize 2048
        /// gives (2048 + 7) &gt;&gt; 3 = 256 bytes, and KeySize 1025 gives 129. zkque.zjlmo
        /// receives the value and that length.
        /// </summary>
        private byte[] GetPaddedPublicKey(Rebex.Security.Cryptography.AsymmetricKeyAlgorithm key)
        {
            byte[] publicKey = key.vatis();
            int length = (key.KeySize + 7) >> 3;
            return zkque.zjlmo(publicKey, length);
        }

        /// <summary>
        /// Checks the peer's renegotiation info: the server's info when this side is the client,
        /// and the client's when it is the server. Every failure throws TlsException with level 2.
        /// </summary>
        private void CheckRenegotiationInfo(Rebex.Net.TlsConnectionEnd localEnd)
        {
            bool isClient = localEnd == Rebex.Net.TlsConnectionEnd.Client;
            string peer = (isClient ? "server" : "client");
            byte[] renegotiationInfo = (isClient ? _serverHello.smsep() : _clientHello.dchao());
            // No info is fine only while secure renegotiation was never established. Once
            // established, every later hello must carry it.
            if (renegotiationInfo == null)
            {
                if (_secureRenegotiation)
                {
                    evmgu(Rebex.LogLevel.Error, "The {0} did not provide renegotiation info.", peer);
                    throw new Rebex.Net.TlsException((fverx)2, (hiirt)40, "Secure renegotiation failure.", null);
                }
                evmgu(Rebex.LogLevel.Debug, "The {0} does not support secure renegotiation.", peer);
                return;
            }
            // The first byte is a length prefix for the rest. {0} gives length 0 and passes; an
            // empty array gives -1 and fails.
            int length = renegotiationInfo.Length - 1;
            if (length < 0 || renegotiationInfo[0] != length)
            {
                evmgu(Rebex.LogLevel.Error, "The {0} sent broken renegotiation info.", peer);
                throw new Rebex.Net.TlsException((fverx)2, (hiirt)50, "Secure renegotiation failure.", null);
            }
            // The first time info is seen it must be empty (length 0). Support claimed for the
            // first time after a completed handshake is rejected.
            if (!_secureRenegotiation)
            {
                if (_handshakeCompleted)
                {
                    evmgu(Rebex.LogLevel.Error, "The {0} claims to support secure renegotiation despite previously claiming otherwise.", peer);
                    throw new Rebex.Net.TlsException((fverx)2, (hiirt)40, "Secure renegotiation failure.", null);
                }
                _secureRenegotiation = true;
                if (length != 0)
                {
                    evmgu(Rebex.LogLevel.Error, "The {0} sent bad renegotiation info.", peer);
                    throw new Rebex.Net.TlsException((fverx)2, (hiirt)40, "Secure renegotiation failure.", null);
                }
                evmgu(Rebex.LogLevel.Debug, "The {0} supports secure renegotiation.", peer);
                return;
            }
            bool valid = false;
            // On a renegotiation, the server expects only the client's previous verify data, and
            // the client expects the client's followed by the server's. With 12-byte values that
            // is a first byte of 12 for the server and 24 for the client. All bytes are compared
            // without stopping early.
            if (length == _clientVerifyData.Length + (isClient ? _serverVerifyData.Length : 0))
            {
                valid = true;
                int position = 1;
                for (int i = 0; i < _clientVerifyData.Length; position++, i++)
                {
                    valid &= renegotiationInfo[position] == _clientVerifyData[i];
                }
                if (isClient)
                {
                    for (int i = 0; i < _serverVerifyData.Length; position++, i++)
                    {
                        valid &= renegotiationInfo[position] == _serverVerifyData[i];
                    }
                }
            }
            if (!valid)
            {
                evmgu(Rebex.LogLevel.Error, "The {0} sent wrong renegotiation info.", peer);
                throw new Rebex.Net.TlsException((fverx)2, (hiirt)40, "Secure renegotiation failure.", null);
            }
            iqzvu(Rebex.LogLevel.Debug, "Performing secure renegotiation.");
        }

        /// <summary>
        /// Reconciles the peer's extended master secret answer with the state agreed earlier. It
        /// may switch the flag on only in a first, non-resumed handshake, and never switches it
        /// off.
        /// </summary>
        private void CheckExtendedMasterSecret(Rebex.Net.TlsConnectionEnd localEnd, bool resuming)
        {
            bool isClient = localEnd == Rebex.Net.TlsConnectionEnd.Client;
            string peer = (isClient ? "server" : "client");
            if ((isClient ? _serverHello.hwigg() : _clientHello.mxrsz()))
            {
                if ((!_extendedMasterSecret))
                {
                    // Support that appears only during renegotiation or resumption contradicts the
                    // earlier answer and is rejected.
                    if ((_handshakeCompleted || resuming))
                    {
                        evmgu(Rebex.LogLevel.Error, "The {0} claims to support extended master secret despite previously claiming otherwise.", peer);
                        throw new Rebex.Net.TlsException((fverx)2, (hiirt)40, "Negotiation failure.", null);
                    }
                    _extendedMasterSecret = true;
                }
                iqzvu(Rebex.LogLevel.Debug, "Extended master secret is enabled.");
                return;
            }
            // A peer that stops supporting extended master secret after agreeing to it is
            // rejected.
            if (_extendedMasterSecret)
            {
                evmgu(Rebex.LogLevel.Error, "The {0} claims not to support extended master secret despite previously claiming otherwise.", peer);
                throw new Rebex.Net.TlsException((fverx)2, (hiirt)40, "Negotiation failure.", null);
            }
            evmgu(Rebex.LogLevel.Debug, "The {0} does not support extended master secret.", peer);
        }

        /// <summary>
        /// Handles a received alert record from its first two bytes, logging it as Info when gpztw
        /// is true.
        /// </summary>
        protected override async System.Threading.Tasks.Task itbkl(byte[] buffer, int index, int count)
        {
            jcaea alert = new jcaea(buffer[index], buffer[index + 1]);
            evmgu(((alert.gpztw) ? Rebex.LogLevel.Info : Rebex.LogLevel.Debug), "{0} was received.", alert);
            _channel.sljnm(Rebex.Net.TlsDebugEventType.Alert, faxou.faagd, yvamu.drupw, buffer, index, count);
            // An alert value of 100 while tuhvb is yelcz.mgrev raises the renegotiation-rejected
            // error. This is the same value this class sends through roald when it refuses
            // renegotiation.
            if ((alert.ktjmz == 100 && tuhvb == yelcz.mgrev))
            {
                throw new Rebex.Net.TlsException(true, "Renegotiation rejected by the remote connection end.");
            }
            // A level-2 alert always ends with a TlsException built from its value.
            if ((alert.rzcst == 2))
            {
                throw new Rebex.Net.TlsException(true, Rebex.Net.TlsException.mlonj((hiirt)alert.ktjmz, true));
            }
            // An alert value of 0 is answered by roald with level 1 and that same value. Any other
            // alert that is not level 2 is only logged.
            if ((alert.ktjmz == 0))
            {
                await roald(1, alert.ktjmz, false).ConfigureAwait(false);
            }
        }

        private void AppendHandshakeMessage(byte[] buffer, int offset, int count)
        {
            // Throws if no handshake has started, because _handshakeMessages is then null.
            _handshakeMessages.Write(buffer, offset, count);
        }

        private async System.Threading.Tasks.Task SendMessage(guioh message)
        {
            // The message is serialized once, and the same bytes are appended and written. Only
            // messages whose ddcpm is oklbh.msrsd enter the transcript, and darys messages never
            // do.
            byte[] data = message.qxpou();
            if ((message.ddcpm == oklbh.msrsd))
            {
                if ((!(message is darys)))
                {
                    AppendHandshakeMessage(data, 0, data.Length);
                }
            }
            await ihymi(message.ddcpm, data, 0, data.Length).ConfigureAwait(false);
        }

        /// <summary>
        /// Starts a handshake or a renegotiation when the inherited tmivk allows it. A client sends
        /// a new ClientHello. A server calls gdyjo.lvvpe and, when already connected, sends a darys
        /// message, which SendMessage keeps out of the transcript.
        /// </summary>
        protected override async System.Threading.Tasks.Task cgfhn()
        {
            bool clientHelloSent = false;
            if ((!(await tmivk().ConfigureAwait(false))))
            {
                return;
            }
            // Settings depend on whether this is a renegotiation. In that case the version stays
            // cnhbo and the current renegotiation and extended master secret choices are kept.
            cijwy settings = GetNegotiationSettings(gdyjo, _handshakeCompleted, cnhbo, _useRenegotiationInfo, _useExtendedMasterSecret, _clientHello != null);
            evmgu(Rebex.LogLevel.Debug, "Enabled cipher suites: 0x{0:X}.", gdyjo.neuep());
            evmgu(Rebex.LogLevel.Debug, "Applicable cipher suites: 0x{0:X}.", settings.mkurs);
            _useRenegotiationInfo = settings.vjrtc;
            _useExtendedMasterSecret = settings.skgjy;
            if (gdyjo.Entity == Rebex.Net.TlsConnectionEnd.Client)
            {
                _handshakeMessages = new System.IO.MemoryStream();
                byte[] sessionId = null;
                // A configured session supplies client certificates and the extended master secret
                // flag. Its id is used only for the log messages below, because fpwus reads the
                // session id from the parameters itself.
                _session = gdyjo.Session;
                if (_session != null)
                {
                    if ((!_handshakeCompleted))
                    {
                        sessionId = _session.jdizd;
                    }
                    _clientCertificates = _session.leurj;
                    _useExtendedMasterSecret = _extendedMasterSecret = _session.fjrzg;
                }
                _clientHello = fpwus(gdyjo, false, settings, _serverName, _secureRenegotiation, _useExtendedMasterSecret, _clientVerifyData);
                // On the client, cnhbo holds the offered version until a ServerHello replaces it.
                cnhbo = _clientHello.pjouo;
                _signatureAlgorithms = _clientHello.qgbvc();
                if ((sessionId != null))
                {
                    iqzvu(Rebex.LogLevel.Info, "Trying to resume session.");
                    cgoxu(Rebex.LogLevel.Verbose, "Session to resume: ", sessionId, 0, sessionId.Length);
                }
                await SendMessage(_clientHello).ConfigureAwait(false);
                clientHelloSent = true;
            }
            else
            {
                gdyjo.lvvpe();
                if ((_handshakeCompleted))
                {
                    await SendMessage(new darys()).ConfigureAwait(false);
                }
            }
            _channel.fioun(Rebex.Net.TlsDebugEventType.Negotiating, faxou.zukoa, yvamu.drupw);
            // The ClientHello debug event is raised only when hcbvq is false, matching the check
            // in the ServerHello branch.
            clientHelloSent = clientHelloSent && !gdyjo.hcbvq;
            if (clientHelloSent)
            {
                _channel.jrmyc(Rebex.Net.TlsDebugEventType.ClientHello, faxou.ofkma, yvamu.tyvjl, _clientHello);
            }
            await toydm().ConfigureAwait(false);
        }

        /// <summary>
        /// Chooses the highest allowed version and narrows the enabled suites to those usable with
        /// it. For example, TLS11 and TLS10 without TLS12 give TLS11 and one mask. SSL30 alone
        /// keeps only the listed RSA and DH_anon suites.
        /// </summary>
        private static cijwy GetNegotiationSettings(Rebex.Net.TlsParameters parameters, bool renegotiating, int? currentProtocol, bool useRenegotiationInfo, bool useExtendedMasterSecret, bool helloSent)
        {
            Rebex.Net.TlsCipherSuite suites = parameters.neuep();
            Rebex.Net.TlsProtocol protocol;
            Rebex.Net.TlsVersion versions = parameters.oltde();
            if ((versions & Rebex.Net.TlsVersion.TLS12) != 0)
            {
                protocol = Rebex.Net.TlsProtocol.TLS12;
            }
            else if ((versions & Rebex.Net.TlsVersion.TLS11) != 0)
            {
                protocol = Rebex.Net.TlsProtocol.TLS11;
                suites &= (unchecked((Rebex.Net.TlsCipherSuite)(-873694768238952449L)));
            }
            else if ((versions & Rebex.Net.TlsVersion.TLS10) != 0)
            {
                protocol = Rebex.Net.TlsProtocol.TLS10;
                suites &= (unchecked((Rebex.Net.TlsCipherSuite)(-873694768238952449L)));
            }
            else if ((versions & Rebex.Net.TlsVersion.SSL30) != 0)
            {
                protocol = Rebex.Net.TlsProtocol.SSL30;
                suites &= (Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA);
            }
            else
            {
                // With no version allowed, or with every usable suite masked away, this throws
                // before any ClientHello is built.
                throw new Rebex.Net.TlsException((hiirt)70, "TLS/SSL protocol version not specified or not allowed.");
            }
            if (suites == 0)
            {
                throw new Rebex.Net.TlsException((fverx)2, (hiirt)40, "All usable cipher suites have been disabled.", (System.Exception)null);
            }
            bool renegotiationInfo = useRenegotiationInfo;
            bool extendedMasterSecret = useExtendedMasterSecret;
            if (renegotiating)
            {
                // A renegotiation reuses the version already in use. currentProtocol must then
                // have a value, or .Value throws.
                protocol = (Rebex.Net.TlsProtocol)currentProtocol.Value;
            }
            else
            {
                // A first handshake reads renegotiation info and extended master secret from the
                // parameters instead of the passed flags.
                renegotiationInfo = (parameters.Options & Rebex.Net.TlsOptions.DisableRenegotiationExtension) == 0;
                extendedMasterSecret = parameters.pkxaj();
            }
            return new cijwy(suites, protocol, versions, renegotiationInfo, extendedMasterSecret, helloSent);
        }

        /// <summary>
        /// Builds a ClientHello from the settings, computing them when none are given. retry skips
        /// the signature algorithm and application protocol extensions and passes -1 in place of
        /// parameters.pkdha.
        /// </summary>
        internal static mdgfg fpwus(Rebex.Net.TlsParameters parameters, bool retry, cijwy settings = null, string serverName = null, bool secureRenegotiation = false, bool extendedMasterSecret = false, byte[] clientVerifyData = null)
        {
            // With hcbvq set and a non-null settings whose vscpe is false, the hello comes from
            // olokz.lwgbz and nothing below runs.
            if (((parameters.hcbvq) && ((settings != null) && !settings.vscpe)))
            {
                return olokz.lwgbz(parameters.dtxww.rhpcm);
            }
            cijwy effectiveSettings = settings;
            if ((settings == null))
            {
                effectiveSettings = GetNegotiationSettings(parameters, false, null, false, false, false);
            }
            settings = effectiveSettings;
            ngmaz extensions = new ngmaz();
            Rebex.Net.TlsCipherSuite suites = settings.mkurs;
            Rebex.Net.TlsProtocol protocol = settings.aqeoa;
            // The extended master secret extension is offered only from TLS10 upward.
            if (settings.skgjy && protocol >= Rebex.Net.TlsProtocol.TLS10)
            {
                eyvdg.mwmgo(extensions);
            }
            bool signalingSuite = false;
            // Renegotiation info is sent as an extension after secure renegotiation is
            // established, or when offering TLS12. Otherwise only signalingSuite is set.
            // clientVerifyData is null on a first handshake.
            if (settings.vjrtc)
            {
                if (secureRenegotiation || protocol >= Rebex.Net.TlsProtocol.TLS12)
                {
                    eyvdg.cvzzs(extensions, clientVerifyData, null);
                }
                else
                {
                    signalingSuite = true;
                }
            }
            // When any ECDHE suite is enabled and eyvdg.jcumo returns false, the suites are ANDed
            // with a fixed mask.
            if (((suites & (Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256)) != 0 && !eyvdg.jcumo(extensions, settings.aqeoa, parameters)))
            {
                suites &= unchecked((Rebex.Net.TlsCipherSuite)(-296960497402511361L));
            }
            if (!retry)
            {
                if ((protocol == Rebex.Net.TlsProtocol.TLS12))
                {
                    eyvdg.cbrqp(extensions, parameters, suites);
                }
            }
            string[] applicationProtocols = parameters.GetApplicationLayerProtocols();
            if (!retry)
            {
                eyvdg.cleaz(extensions, applicationProtocols);
            }
            // The host name is sent only when a name is known and DisableServerNameIndication is
            // unset.
            string hostName = ((serverName != null && (parameters.Options & Rebex.Net.TlsOptions.DisableServerNameIndication) == 0)) ? serverName : null;
            byte[] sessionId = GetResumableSessionId(parameters);
            return new mdgfg(protocol, suites, signalingSuite, parameters, sessionId, hostName, extensions.lgzig(), retry ? -1 : parameters.pkdha);
        }

        /// <summary>
        /// Returns the configured session's id, or null when there is no session or its dwxpa flag
        /// is set.
        /// </summary>
        private static byte[] GetResumableSessionId(Rebex.Net.TlsParameters parameters)
        {
            byte[] sessionId = null;
            Rebex.Net.TlsSession session = parameters.Session;
            if (session != null && !session.dwxpa)
            {
                sessionId = session.jdizd;
            }
            return sessionId;
        }

        public System.Threading.Tasks.Task<int> wlcop()
        {
            // Returns the task from xvmgi.gsrzc wrapping a call to nysyi.
            return xvmgi.gsrzc<int>(() => nysyi());
        }

        public string dazfj
        {
            get
            {
                // Always the constant ObjectName.
                return ObjectName;
            }
        }

    }
}
