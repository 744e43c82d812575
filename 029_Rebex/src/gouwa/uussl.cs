/*
 * Handles the TLS 1.3 client's reply to the server's first handshake message, which is either a
 * ServerHello or a HelloRetryRequest, marked by onmcl. Each check, parse and derivation is chained
 * through fjvsa.nplhq and fjvsa.kirxc, and the values are carried forward in anonymous objects. On
 * a ServerHello the chain checks the version and parameters, picks the key share and PSK, stores
 * cipher-suite info in goksc, derives the early and handshake secrets into qlofr, records the
 * negotiated cipher and moves to state izuoi.asqrs. On a HelloRetryRequest it builds, sends and
 * records a second ClientHello and returns this same state, so the next server reply comes back
 * through ezbtg.
 */
namespace gouwa
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    // State of the client who waits for Server Hello or Hello retry request
    //
    // Since TLS1.3 this class also implements the Client Hello messages, because the client can send more Client Hello in a special situation
    // inside a session.
    internal class uussl : abryr
    {
        /// <summary>
        /// Prefix for every error text raised here; each check adds its own method name and then
        /// one of the messages below.
        /// </summary>
        private const string StateName = "ClientWaitForServerHelloState/";

        /// <summary>
        /// Each message below is joined to StateName and a method tag, then wrapped by vtqrr.vanzw,
        /// vtqrr.nrhcg or vtqrr.nrelh into a failed pshov result.
        /// </summary>
        private const string SupportedVersionsInvalidExtensionCountError = "SupportedVersions extension - invalid number of extensions (expected 1).";
        private const string SupportedVersionInvalidSupportedVersionError = "SupportedVersions extension - SupportedVersions does not have valid SelectedVersion property.";
        private const string SupportedVersionUnexpectedVersionError = "SupportedVersions extension - expected TLS 1.3 version.";
        private const string MultipleHelloRetriesError = "HelloRetryRequest message - received HelloRetryRequestMessage, but one was already processed.";
        private const string KeyShareInvalidPeerEntryError = "KeyShare extension - unexpected KeyShareEntry. KeyShareClientHello extension does not allow server entry.";
        private const string KeyShareInvalidExtensionCountError = "KeyShare extension - invalid number of extensions (expected 1).";
        private const string KeyShareSelectedGroupMismatchError = "KeyShare extension - KeyShareHelloRetryRequest.SelectedGroup != KeyShareServerHello.ServerShare.Group.";
        private const string ServerHelloCompressionError = "ServerHello message - unexpected LegacyCompressionMethod value.";
        private const string ServerHelloCipherSuiteError = "ServerHello message - unexpected CipherSuite value. ClientHello does not allow cipher suite.";
        private const string ServerHelloOldTlsVersionError = "ServerHello message - found old TLS version flag in the Random value.";
        private const string ServerHelloLegacySessionError = "ServerHello message - unexpected LegacySessionIdEcho value. ClientHello has different LegacySessionId value.";
        private const string PreSharedKeyExtInServerHello = "AppLayerProtocolNegotiation extension is not allowed in ServerHello message.";
        private const string PreSharedKeyNotAllowedInServerHello = "PresharedKey extension is not allowed in ServerHello message.";
        private const string SelectedIdentityOutOfRange = "PresharedKeyExtension.SelectedIdentity out of range.";
        private const string PreSharedKeyExtensionHashMismatch = "Server hash algorithm in cipher suite does not match PSK ticket hash algorithm.";
        private const string ClientPskKeRejection = "ClientHello does not allow PskDHeKe in the PskKeyExchangeModesExtension, but ServerHello contains KeyServerShare extension.";
        private const string ClientPskDheKeRejection = "ClientHello does not allow Psk(only)ke in the PskKeyExchangeModesExtension, but ServerHello does not contain KeyServerShare extension.";
        private const string ServerKeyShareInvalidKey = "KeyShare extension - invalid server key share (public key).";

        /// <summary>
        /// Passed to xggxy.gzjoe when a retry ClientHello carries a PSK extension.
        /// </summary>
        private readonly hntcz binderEntryService;
        /// <summary>
        /// Receives the negotiated TlsCipher in snhsl at the very end of a successful ServerHello
        /// chain.
        /// </summary>
        private readonly esvjz tlsConnectionInfo;
        /// <summary>
        /// Maps a cipher suite to its hashing algorithm id (dbfmg), creates hash instances (xtgna)
        /// and gives cipher-suite info (mwoqb).
        /// </summary>
        private readonly sxebj hashServiceProvider;
        /// <summary>
        /// Derives the early secret (gdtut) and the handshake secret (kiomv).
        /// </summary>
        private readonly zwopk secretProvider;
        /// <summary>
        /// Creates key pairs for a named group (giwxu) and checks a peer public key against its
        /// group (zhpqj).
        /// </summary>
        private readonly etrpm privatePublicKeyPairGenerator;


        /// <summary>
        /// The base state is created with izuoi.xfpqd; after a HelloRetryRequest the state stays
        /// the same.
        /// </summary>
        public uussl(jqgge context, abryr parent, xgjyw settings, etrpm privatePublicKeyPairGenerator, sxebj hashServiceProvider, zwopk secretProvider, hntcz binderEntryService, esvjz tlsConnectionInfo) : base(context, settings, parent, izuoi.xfpqd)
        {
            // Four dependencies are checked for null; secretProvider is stored as given.
            if (privatePublicKeyPairGenerator == null)
            {
                throw new ArgumentNullException(nameof(privatePublicKeyPairGenerator));
            }
            else if (hashServiceProvider == null)
            {
                throw new ArgumentNullException(nameof(hashServiceProvider));
            }
            else if (binderEntryService == null)
            {
                throw new ArgumentNullException(nameof(binderEntryService));
            }
            else if (tlsConnectionInfo == null)
            {
                throw new ArgumentNullException(nameof(tlsConnectionInfo));
            }

            this.privatePublicKeyPairGenerator = privatePublicKeyPairGenerator;
            this.hashServiceProvider = hashServiceProvider;
            this.secretProvider = secretProvider;
            this.binderEntryService = binderEntryService;
            this.tlsConnectionInfo = tlsConnectionInfo;
        }


        /// <summary>
        /// Order matters here: StoreCipherSuiteInfo must run before ComputeEarlySecret and
        /// ComputeHandshakeSecret, because both read goksc. The early secret is derived before the
        /// ServerHello is added to the transcript by yuqzr, and the handshake secret only after it.
        /// </summary>
        protected override pshov<jkebm> ezbtg(vkskv serverHello)
        {
            // A HelloRetryRequest shares the vkskv type with ServerHello; onmcl sends it down the
            // retry path.
            if (serverHello.onmcl)
            {
                return this.kvqxq(serverHello);
            }

            // The version must be the single expected TLS 1.3 value, and the ALPN extension must
            // be absent from this message.
            var checkedVersion = fjvsa.nplhq(
                CheckServerHelloVersion(serverHello),
                version => CheckAlpnExtensionNotPresent(serverHello),
                (version, alpnChecked) => version);

            var withClientHello = fjvsa.nplhq(
                checkedVersion,
                version => fjvsa.vbzyg<tzorx>(this.klzjm.mkxvt()),
                (version, clientHello) => new { Version = version, ClientHello = clientHello });

            // sxikc is only required to hold a value; the value is thrown away, and later steps
            // use klzjm.
            var withLastClientHello = fjvsa.nplhq(
                withClientHello,
                x => fjvsa.vbzyg<tzorx>(this.sxikc.mkxvt()),
                (x, lastClientHello) => x);

            var withCipherSuite = fjvsa.nplhq(
                withLastClientHello,
                x => CheckServerHelloParameters(serverHello, x.ClientHello),
                (x, cipherSuite) => new { x.Version, x.ClientHello, CipherSuite = cipherSuite });

            var withExtensions = fjvsa.nplhq(
                withCipherSuite,
                x => this.ParseServerKeyShare(serverHello, x.ClientHello),
                (x, extensions) => new { x.Version, x.ClientHello, x.CipherSuite, Extensions = extensions });

            // PSK checks run only after ParseServerKeyShare has picked the PSK entry from the
            // server's selected index.
            var pskModeChecked = fjvsa.nplhq(
                withExtensions,
                x => CheckServerRespectsClientPskExchangeMode(x.Extensions, x.ClientHello),
                (x, ok) => x);

            var pskHashChecked = fjvsa.nplhq(
                pskModeChecked,
                x => this.CheckPskHashCompatibility(x.Extensions.PreSharedKey, x.CipherSuite),
                (x, ok) => x);

            // The client's supported-groups extension (rlmro.aiaxs) is read from the first
            // ClientHello, and the server key share must name one of those groups.
            var withGroups = fjvsa.kirxc(
                pskHashChecked,
                x => new { x.Version, x.Extensions, x.CipherSuite, ClientGroups = x.ClientHello.bmvhg(rlmro.aiaxs).mkxvt().pmkon<ldftn>() });

            var keyShareChecked = fjvsa.nplhq(
                withGroups,
                x => this.CheckServerKeyShare(x.Extensions.KeyShare, x.ClientGroups),
                (x, ok) => x);

            // The ticket is recorded in lqclp before any secret is derived, even when no PSK was
            // chosen.
            var ticketStored = fjvsa.nplhq(
                keyShareChecked,
                x => this.StoreUsedTicket(x.Extensions.PreSharedKey),
                (x, ok) => x);

            var withInfo = fjvsa.nplhq(
                ticketStored,
                x => this.GetCipherSuiteInfo(x.CipherSuite),
                (x, info) => new { x.Version, x.Extensions, x.CipherSuite, Info = info });

            // goksc is set here and read by both secret derivations that follow.
            var infoStored = fjvsa.nplhq(
                withInfo,
                x => this.StoreCipherSuiteInfo(x.Info),
                (x, ok) => x);

            var withState = fjvsa.kirxc(
                infoStored,
                x => new { x.Version, x.Extensions, x.CipherSuite, State = this.rhwlx<hwqxl>(verey.pncmc).mkxvt().qabam });

            // The hwqxl key store's qabam value is passed to gdtut when no PSK was selected.
            var withEarlySecret = fjvsa.nplhq(
                withState,
                x => this.ComputeEarlySecret(x.Extensions, x.State),
                (x, earlySecret) => new { x.Version, x.Extensions, x.CipherSuite, EarlySecret = earlySecret });

            // The ServerHello enters the transcript between the early secret and the handshake
            // secret.
            var transcriptUpdated = fjvsa.nplhq(
                withEarlySecret,
                x => this.yuqzr(serverHello),
                (x, message) => x);

            // The handshake secret is stored in qlofr as a side effect; the chain carries on with
            // the previous value.
            var handshakeSecretComputed = fjvsa.nplhq(
                transcriptUpdated,
                x => this.ComputeHandshakeSecret(x.EarlySecret, x.Extensions.KeyShare, x.CipherSuite),
                (x, handshakeSecret) => x);

            // In PSK-only mode there is no key share, so rzrwo.rkvlz is used as the group for
            // logging and for the TlsCipher.
            var withGroup = fjvsa.kirxc(
                handshakeSecretComputed,
                x => new
                {
                    x.Version,
                    x.Extensions,
                    x.CipherSuite,
                    Group = x.Extensions.KeyShare.fkdgk<rzrwo>(share => share.jfbtx.bgxjf, () => rzrwo.rkvlz)
                });

            var logged = fjvsa.kirxc(
                withGroup,
                x =>
                {
                    this.LogNegotiatedParameters(x.Extensions, x.Version, x.Group, x.CipherSuite);
                    return x;
                });

            // On success the context moves to state izuoi.asqrs through ihayf.saatf, using gmbqz.
            return fjvsa.nplhq(
                logged,
                x => this.SetNegotiatedCipher(x.Version, x.Group, x.CipherSuite),
                (x, ok) => new jkebm(this.ihayf.saatf(this, izuoi.asqrs, this.gmbqz)));
        }


        /// <summary>
        /// Processes a HelloRetryRequest and answers it with a second ClientHello that carries a
        /// fresh key share for the group the server chose. The returned jkebm keeps this state.
        /// </summary>
        protected virtual pshov<jkebm> kvqxq(vkskv helloRetryRequest)
        {
            // Only one HelloRetryRequest is accepted; tkqcp holding a value means one was already
            // processed.
            var checkedVersion = fjvsa.nplhq(
                CheckServerHelloVersion(helloRetryRequest),
                version => this.CheckIsFirstHelloRetry(),
                (version, ok) => version);

            // The HelloRetryRequest is recorded before the ClientHello is hashed and the retry
            // ClientHello is built.
            var recorded = fjvsa.nplhq(
                checkedVersion,
                version => this.yuqzr(helloRetryRequest),
                (version, message) => version);

            var withClientHello = fjvsa.nplhq(
                recorded,
                version => fjvsa.vbzyg<tzorx>(this.klzjm.mkxvt()),
                (version, clientHello) => clientHello);

            var withCipherSuite = fjvsa.nplhq(
                withClientHello,
                clientHello => CheckServerHelloParameters(helloRetryRequest, clientHello),
                (clientHello, cipherSuite) => new { ClientHello = clientHello, CipherSuite = cipherSuite });

            var withKeyShare = fjvsa.nplhq(
                withCipherSuite,
                x => ParseHelloRetryKeyShare(helloRetryRequest),
                (x, keyShare) => new { x.ClientHello, x.CipherSuite, KeyShare = keyShare });

            var withClientExtensions = fjvsa.kirxc(
                withKeyShare,
                x => new { x.ClientHello, x.CipherSuite, x.KeyShare, ClientKeyShare = x.ClientHello.bmvhg(rlmro.jkkae).mkxvt() });

            var withGroups = fjvsa.kirxc(
                withClientExtensions,
                x => new { x.ClientHello, x.CipherSuite, x.KeyShare, x.ClientKeyShare, ClientGroups = x.ClientHello.bmvhg(rlmro.aiaxs).mkxvt().pmkon<ldftn>() });

            // The group the server picked must be in the client's supported groups. It must also
            // not be a group the client already sent a share for; otherwise a retry would gain
            // nothing.
            var groupChecked = fjvsa.nplhq(
                withGroups,
                x => CheckHelloRetryKeyShare(x.KeyShare, x.ClientGroups),
                (x, ok) => x);

            // For example, if the client sent shares for groups A and B and the server asks for B,
            // the check fails; if it asks for C, the check passes.
            var sharesChecked = fjvsa.nplhq(
                groupChecked,
                x => CheckHelloRetryKeyShareRespectsClientKeyShares(x.KeyShare, x.ClientKeyShare),
                (x, ok) => x);

            var withCookie = fjvsa.nplhq(
                sharesChecked,
                x => ParseCookie(helloRetryRequest),
                (x, cookie) => new { x.ClientHello, x.CipherSuite, x.KeyShare, Cookie = cookie });

            // A new key pair is created here for the requested group and stored in the key store
            // as a side effect.
            var withExtensions = fjvsa.kirxc(
                withCookie,
                x => new { x.ClientHello, x.CipherSuite, Extensions = this.CreateRetryExtensions(x.ClientHello, x.Cookie, x.KeyShare) });

            var withHash = fjvsa.kirxc(
                withExtensions,
                x => new { x.ClientHello, x.CipherSuite, x.Extensions, HashAlgorithm = this.hashServiceProvider.dbfmg(x.CipherSuite) });

            // The first ClientHello is turned into its hashed form with the suite's hash, and
            // CreateRetryClientHello uses it together with the HelloRetryRequest.
            var withHashedHello = fjvsa.nplhq(
                withHash,
                x => this.HashClientHello(x.ClientHello, x.HashAlgorithm),
                (x, hashedClientHello) => new { x.CipherSuite, x.Extensions, HashedClientHello = hashedClientHello });

            var withRetryHello = fjvsa.nplhq(
                withHashedHello,
                x => this.CreateRetryClientHello(x.HashedClientHello, helloRetryRequest, x.CipherSuite, x.Extensions),
                (x, retryClientHello) => retryClientHello);

            // The retry ClientHello is sent with zxkbb, and the returned message is then added to
            // the transcript by yuqzr.
            var sent = fjvsa.nplhq(
                withRetryHello,
                retryClientHello => this.zxkbb(retryClientHello),
                (retryClientHello, message) => new { RetryClientHello = retryClientHello, Message = message });

            // The result holds this state and the retry ClientHello, so the handshake stays in
            // this state and waits for the server's next reply.
            return fjvsa.nplhq(
                sent,
                x => this.yuqzr(x.Message),
                (x, recordedMessage) => new jkebm((gipwb)this, (apueg<kdoqn>)(kdoqn)x.RetryClientHello));
        }


        /// <summary>
        /// Checks that the server's use or omission of a key share agrees with the PSK exchange
        /// modes in the client's rlmro.wwpsp extension. It applies only when a PSK was selected.
        /// </summary>
        private static pshov<lbaga> CheckServerRespectsClientPskExchangeMode(ServerHelloShares p0, tzorx p1)
        {
            // With no PSK selected the server must send a key share, and ParseServerKeyShare
            // already enforces that.
            if (p0.PreSharedKey.ijjdc)
            {
                return lbaga.lnlhs;
            }

            // The modes extension is read without a presence check. When a PSK is selected, it is
            // assumed to have been sent.
            zlmkt pxqdw = p1.bmvhg(rlmro.wwpsp).mkxvt().pmkon<zlmkt>();
            nckba<uqnbx> keyShare = p0.KeyShare;

            // If the client's modes report rvuuh but not sgprr, a server key share is rejected.
            if (pxqdw.rvuuh()
                && pxqdw.sgprr() == false
                && keyShare.syxqi)
            {
                return vtqrr.vanzw(StateName + "checkServerRespectsClientPskExchangeMode - " + ClientPskKeRejection);
            }

            // If the modes report sgprr but not rvuuh, a missing server key share is rejected.
            // When both or neither are set, either case passes.
            if (pxqdw.rvuuh() == false
                && pxqdw.sgprr()
                && keyShare.ijjdc)
            {
                return vtqrr.vanzw(StateName + "checkServerRespectsClientPskExchangeMode - " + ClientPskDheKeRejection);
            }

            return lbaga.lnlhs;
        }


        /// <summary>
        /// Writes the version, group and cipher suite at Info level. When a PSK was selected, it
        /// also writes the resumption mode, which is vgwea with a key share and sqlxz without one.
        /// </summary>
        private lbaga LogNegotiatedParameters(ServerHelloShares p0, zwwng p1, rzrwo p2, Rebex.Net.Tls13.StandardCipherSuite p3)
        {
            // reporting the selected parameters
            hwygp.wnzhf(
                this.hthlq,
                Rebex.LogLevel.Info,
                "TLS",
                "Negotiating {0}, {1}, {2}.",
                new object[] { wuxbu.qwdwl(p1), wuxbu.ezkqh(p2), wuxbu.qgvmd(p3) });

            // PSK details are logged only when ParseServerKeyShare selected a ticket.
            if (p0.PreSharedKey.syxqi)
            {
                rbzcc pcfak = p0.KeyShare.syxqi ? rbzcc.vgwea : rbzcc.sqlxz;
                hwygp.inrtp(this.hthlq, Rebex.LogLevel.Info, "TLS", "Trying to resume session using PSK ticket in {0} mode.", (object)wuxbu.bpgpi(pcfak));

                // The ticket fields are read and formatted only when Verbose logging is enabled
                // for hthlq.
                if (hwygp.tfvce(this.hthlq, Rebex.LogLevel.Verbose))
                {
                    dqmnr vkojv = p0.PreSharedKey.mkxvt().vkojv;
                    hwygp.siqxy(
                        this.hthlq,
                        Rebex.LogLevel.Verbose,
                        "TLS",
                        cngnx.brupp("PSK session ticket (created: {0:yyyy-MM-dd HH:mm:ss}, valid to: {1:yyyy-MM-dd HH:mm:ss}).", vkojv.dtbba, vkojv.deuti),
                        vkojv.eygcx.siyos);
                }
            }

            return lbaga.lnlhs;
        }

        /// <summary>
        /// Validates the server's version and returns the version from the supported-versions
        /// extension. That value becomes the negotiated version used in logging and in the
        /// TlsCipher.
        /// </summary>
        private static pshov<zwwng> CheckServerHelloVersion(vkskv p0)
        {
            // imyzf() being true is reported as the old-version marker being found in the server's
            // Random.
            if (p0.imyzf())
            {
                return vtqrr.vanzw(StateName + "checkServerHelloVersion - " + ServerHelloOldTlsVersionError);
            }

            // Checking supported version extension
            //
            nckba<oppvd> uhxhq = p0.bmvhg(rlmro.dlcpg);
            // The supported-versions extension is required; without it the message is rejected,
            // not treated as an older protocol.
            if (uhxhq.ijjdc)
            {
                return vtqrr.vanzw(StateName + "checkServerHelloVersion - " + SupportedVersionsInvalidExtensionCountError);
            }

            dodaw lsuvf = uhxhq.mkxvt().pmkon<dodaw>();
            if (lsuvf.ycgoo == false)
            {
                return vtqrr.vanzw(StateName + "checkServerHelloVersion - " + SupportedVersionInvalidSupportedVersionError);
            }

            // Any selected version other than zwwng.mebtd fails, even one the client might
            // otherwise support.
            if (lsuvf.jfere != zwwng.mebtd)
            {
                return vtqrr.vanzw(StateName + "checkServerHelloVersion - " + SupportedVersionUnexpectedVersionError);
            }

            return lsuvf.jfere;
        }

        /// <summary>
        /// Turns the ClientHello into the form used after a retry, using a hash instance for the
        /// given algorithm.
        /// </summary>
        private pshov<tzorx> HashClientHello(tzorx p0, Rebex.Security.Cryptography.HashingAlgorithmId p1)
        {
            // The using block disposes the hash instance as soon as tmifd returns, so tmifd must
            // finish with it before then.
            using (Rebex.Security.Cryptography.HashingAlgorithm aih = this.hashServiceProvider.xtgna(p1))
            {
                return p0.tmifd(aih);
            }
        }
        

        /// <summary>
        /// Runs the checks shared by ServerHello and HelloRetryRequest in a set order: legacy
        /// session echo, compression method, then cipher suite. It returns the accepted cipher
        /// suite.
        /// </summary>
        private static pshov<Rebex.Net.Tls13.StandardCipherSuite> CheckServerHelloParameters(vkskv p0, tzorx p1)
        {
            var compressionChecked = fjvsa.nplhq(
                CheckLegacySession(p0, p1),
                legacyChecked => CheckCompressionMethod(p0),
                (legacyChecked, compressionOk) => compressionOk);

            return fjvsa.nplhq(
                compressionChecked,
                compressionOk => CheckCipherSuites(p0, p1),
                (compressionOk, cipherSuite) => cipherSuite);
        }


        /// <summary>
        /// Allows the retry only when tkqcp is empty, meaning no HelloRetryRequest was processed
        /// earlier.
        /// </summary>
        private pshov<lbaga> CheckIsFirstHelloRetry()
        {
            if (this.tkqcp.syxqi == false)
            {
                return fjvsa.vbzyg<lbaga>(lbaga.lnlhs);
            }

            return vtqrr.nrelh(StateName + "checkIsFirstHelloRetry - " + MultipleHelloRetriesError);
        }


        /// <summary>
        /// Builds the extensions for the retry ClientHello in this order: the cookie if the server
        /// sent one, then a new key share, then every original client extension except rlmro.jkkae,
        /// rlmro.vaves and rlmro.ifybo.
        /// </summary>
        private jiydc CreateRetryExtensions(tzorx clientHello, nckba<fmfxd> cookie, vxfbc retryKeyShare)
        {
            rzrwo group = retryKeyShare.oiiyy;
            hwqxl keys = this.rhwlx<hwqxl>(verey.pncmc).mkxvt();
            // The new key pair is stored in the shared key store with ckble.
            // ComputeHandshakeSecret later finds it there by group through zcpyx.
            tcjzy keyPair = this.privatePublicKeyPairGenerator.giwxu(group);
            keys.ckble(keyPair);

            jiydc extensions = jiydc.ljcfp();
            // The cookie is copied back unchanged, and only when the HelloRetryRequest contained
            // one.
            if (cookie.syxqi)
            {
                extensions.pjwgf(cookie.mkxvt());
            }

            // The new key share holds exactly one entry, for the group the server requested.
            bbsvf keyShare = new bbsvf((apueg<nuryu>)new nuryu(retryKeyShare.oiiyy, keyPair.xcpys), (verey)1);
            extensions.pjwgf(keyShare);

            // The original key share and PSK extensions are left out because they are rebuilt: the
            // key share above, and the PSK in CreateRetryClientHello.
            foreach (oppvd extension in clientHello.aomaa)
            {
                if (extension.mdthx != rlmro.jkkae && extension.mdthx != rlmro.vaves && extension.mdthx != rlmro.ifybo)
                {
                    extensions.pjwgf(extension);
                }
            }

            return extensions;
        }


        /// <summary>
        /// Reads the optional cookie extension. This step never fails: a missing cookie gives an
        /// empty value, so CreateRetryExtensions adds nothing.
        /// </summary>
        private static pshov<nckba<fmfxd>> ParseCookie(vkskv p0)
        {
            nckba<oppvd> cookieExtension = p0.bmvhg(rlmro.tlrlp);
            nckba<fmfxd> cookie = cookieExtension.syxqi
                ? uloou.rkhik<fmfxd>(cookieExtension.mkxvt().pmkon<fmfxd>())
                : uloou.cwyka<fmfxd>();
            return cookie;
        }


        /// <summary>
        /// Rejects a HelloRetryRequest whose selected group already has an entry in the client's
        /// first key share.
        /// </summary>
        private static pshov<lbaga> CheckHelloRetryKeyShareRespectsClientKeyShares(vxfbc retryKeyShare, oppvd clientKeyShareExtension)
        {
            bbsvf clientKeyShare = clientKeyShareExtension.pmkon<bbsvf>();
            rzrwo selectedGroup = retryKeyShare.oiiyy;
            apueg<nuryu>.moqlm entries = clientKeyShare.amugd.havdt();
            // The enumerator is walked by hand, and the finally block disposes it even when the
            // loop returns early with an error.
            try
            {
                while (entries.MoveNext())
                {
                    nuryu entry = entries.Current;
                    if (EqualityComparer<rzrwo>.Default.Equals(entry.bgxjf, selectedGroup))
                    {
                        return vtqrr.vanzw(StateName + "checkHelloRetryKeyShareRespectsClientKeyShares - " + KeyShareInvalidPeerEntryError);
                    }
                }
            }
            finally
            {
                entries.Dispose();
            }

            return lbaga.lnlhs;
        }


        /// <summary>
        /// The HelloRetryRequest must carry a key share extension. ServerHello handling in
        /// CheckServerKeyShare also reuses this on the stored tkqcp message.
        /// </summary>
        private static pshov<vxfbc> ParseHelloRetryKeyShare(vkskv p0)
        {
            nckba<oppvd> keyShareExtension = p0.bmvhg(rlmro.jkkae);
            if (keyShareExtension.ijjdc)
            {
                return vtqrr.vanzw(StateName + "parseHelloRetryKeyShare - " + KeyShareInvalidExtensionCountError);
            }

            return keyShareExtension.mkxvt().pmkon<vxfbc>();
        }


        /// <summary>
        /// The requested group must appear in the client's supported-groups list emuvr. An empty
        /// list rejects every group.
        /// </summary>
        private static pshov<lbaga> CheckHelloRetryKeyShare(vxfbc retryKeyShare, ldftn clientGroups)
        {
            if (clientGroups.emuvr.krpuh(g => EqualityComparer<rzrwo>.Default.Equals(g, retryKeyShare.oiiyy)) == false)
            {
                return vtqrr.vanzw(StateName + "checkHelloRetryKeyShare - " + KeyShareInvalidPeerEntryError);
            }

            return lbaga.lnlhs;
        }


        /// <summary>
        /// Wraps the cipher-suite info lookup so it can join the result chain.
        /// </summary>
        private pshov<czrmd> GetCipherSuiteInfo(Rebex.Net.Tls13.StandardCipherSuite p0)
        {
            return fjvsa.vbzyg<czrmd>(this.hashServiceProvider.mwoqb(p0));
        }


        /// <summary>
        /// Stores the info in goksc, which both secret derivations read later.
        /// </summary>
        private pshov<lbaga> StoreCipherSuiteInfo(czrmd p0)
        {
            this.goksc = uloou.rkhik<czrmd>(p0);
            return lbaga.lnlhs;
        }


        /// <summary>
        /// Checks the ServerHello key share against the client's groups and against any earlier
        /// HelloRetryRequest.
        /// </summary>
        private pshov<lbaga> CheckServerKeyShare(nckba<uqnbx> keyShare, ldftn clientGroups)
        {
            if (keyShare.syxqi)
            {
                uqnbx serverShare = keyShare.mkxvt();
                rzrwo group = serverShare.jfbtx.bgxjf;

                if (clientGroups.emuvr.krpuh(g => EqualityComparer<rzrwo>.Default.Equals(g, group)) == false)
                {
                    return vtqrr.vanzw(StateName + "checkServerKeyShare - " + KeyShareInvalidPeerEntryError);
                }

                // With no earlier retry, the group only has to be one the client supports.
                if (this.tkqcp.ijjdc)
                {
                    return lbaga.lnlhs;
                }

                // After a retry, the ServerHello group must equal the group the HelloRetryRequest
                // asked for. For example, a retry that asked for group B followed by a share for A
                // fails.
                return fjvsa.xoqua<vxfbc, lbaga>(
                    ParseHelloRetryKeyShare(this.tkqcp.mkxvt()),
                    retryKeyShare =>
                    {
                        if (group != retryKeyShare.oiiyy)
                        {
                            return vtqrr.vanzw(StateName + "checkServerKeyShare - " + KeyShareSelectedGroupMismatchError);
                        }

                        return lbaga.lnlhs;
                    });
            }

            // If a retry took place, a ServerHello without a key share is rejected, because the
            // retry committed to a group.
            if (this.tkqcp.syxqi)
            {
                return vtqrr.vanzw(StateName + "checkServerKeyShare - " + KeyShareSelectedGroupMismatchError);
            }

            return lbaga.lnlhs;
        }


        /// <summary>
        /// Derives the handshake secret from the early secret and, when present, a shared key. The
        /// shared key is built from the client's stored key pair for the server's group and the
        /// server's public key.
        /// </summary>
        private pshov<ckrqh> ComputeHandshakeSecret(ckrqh earlySecret, nckba<uqnbx> keyShare, Rebex.Net.Tls13.StandardCipherSuite cipherSuite)
        {
            hwqxl keys = this.rhwlx<hwqxl>(verey.pncmc).mkxvt();
            try
            {
                // In PSK-only mode the group stays null and the shared key stays empty; kiomv
                // receives both as they are.
                rzrwo? group = null;
                nckba<kncco> sharedKey = nckba<kncco>.mmrgy;
                if (keyShare.syxqi)
                {
                    uqnbx serverShare = keyShare.mkxvt();
                    group = serverShare.jfbtx.bgxjf;
                    // zcpyx looks up the key pair made for this group, either from the first
                    // ClientHello or from CreateRetryExtensions.
                    tcjzy keyPair = keys.zcpyx(group.Value);
                    sharedKey = new kncco(keyPair.pomlh, keyPair.erhwa, serverShare.jfbtx.cdgdo);
                }

                // goksc must already be set by StoreCipherSuiteInfo.
                ckrqh handshakeSecret = this.secretProvider.kiomv(earlySecret, this.goksc.mkxvt(), sharedKey, group, cipherSuite);
                this.qlofr = handshakeSecret;
                return handshakeSecret;
            }
            finally
            {
                // clovu is called on the key store whether or not the derivation throws.
                keys.clovu();
            }
        }


        /// <summary>
        /// Chooses the early secret: the selected PSK's itelj if there is one, otherwise a gdtut
        /// derivation from faxeo and a key built from fgqnt.palov with the suite's length jbuvf.
        /// </summary>
        private pshov<ckrqh> ComputeEarlySecret(ServerHelloShares p0, rjmkj p1)
        {
            czrmd info = this.goksc.mkxvt();
            ckrqh earlySecret;
            // A PSK ticket brings its own early secret, so no derivation is needed.
            if (p0.PreSharedKey.syxqi)
            {
                earlySecret = p0.PreSharedKey.mkxvt().itelj;
            }
            else
            {
                // The key length follows info.jbuvf, so it changes with the negotiated cipher
                // suite.
                dvpcf zeroKey = new dvpcf(fgqnt.palov(info.jbuvf));
                earlySecret = this.secretProvider.gdtut(this.faxeo, zeroKey, info, p1.lcnyu());
            }

            // qlofr is overwritten later by ComputeHandshakeSecret.
            this.qlofr = earlySecret;
            return this.qlofr.mkxvt();
        }


        /// <summary>
        /// Builds ServerHelloShares from the ServerHello. A PSK index is resolved only when the
        /// client offered PSKs. A key share is required when no PSK was chosen, and checked
        /// whenever one is present.
        /// </summary>
        private pshov<ServerHelloShares> ParseServerKeyShare(vkskv p0, tzorx p1)
        {
            nckba<oppvd> keyShareExtension = p0.bmvhg(rlmro.jkkae);
            nckba<oppvd> pskExtension = p0.bmvhg(rlmro.ifybo);
            bool hasPsk = pskExtension.syxqi;

            // A PSK extension is refused when the ClientHello's lirkd is false. This failure uses
            // vtqrr.nrhcg, unlike the vanzw used for the other errors here.
            if (p1.lirkd == false && hasPsk)
            {
                return vtqrr.nrhcg(StateName + "parseServerKeyShare - " + PreSharedKeyNotAllowedInServerHello);
            }

            nckba<qaspf> selectedPsk = nckba<qaspf>.mmrgy;
            if (hasPsk)
            {
                ushort index = pskExtension.mkxvt().pmkon<uxvhy>().ehxmk;
                // The index must be below otmdr.kadfh. With two offered entries, index 1 is
                // accepted and index 2 is rejected.
                if (index >= this.otmdr.kadfh)
                {
                    return vtqrr.vanzw(StateName + "parseServerKeyShare - " + SelectedIdentityOutOfRange);
                }

                qaspf psk = this.otmdr[index];
                psk.vkojv.hfptp();
                selectedPsk = psk;
            }

            nckba<uqnbx> keyShare = nckba<uqnbx>.mmrgy;
            // The key share is parsed unless a PSK was chosen and no key share extension was sent,
            // which is PSK-only mode.
            if (hasPsk == false || keyShareExtension.syxqi)
            {
                if (keyShareExtension.ijjdc)
                {
                    return vtqrr.vanzw(StateName + "parseServerKeyShare - " + KeyShareInvalidExtensionCountError);
                }

                uqnbx serverShare = keyShareExtension.mkxvt().pmkon<uqnbx>();
                // The server's public key is checked against its group with zhpqj before it is
                // ever used in the handshake secret.
                if (this.privatePublicKeyPairGenerator.zhpqj(serverShare.jfbtx.bgxjf, serverShare.jfbtx.cdgdo) == false)
                {
                    return vtqrr.vanzw(StateName + "parseServerKeyShare - " + ServerKeyShareInvalidKey);
                }

                keyShare = serverShare;
            }

            return new pshov<ServerHelloShares>(new ServerHelloShares { KeyShare = keyShare, PreSharedKey = selectedPsk });
        }


        /// <summary>
        /// The legacy compression method must be zero; any other byte rejects the message.
        /// </summary>
        private static pshov<lbaga> CheckCompressionMethod(vkskv p0)
        {
            if (p0.ecnyg != 0x00)
            {
                return vtqrr.vanzw(StateName + "checkCompressionMethod - " + ServerHelloCompressionError);
            }

            return lbaga.lnlhs;
        }


        /// <summary>
        /// Accepts only a cipher suite found in the client's offered list xepag, then casts the raw
        /// value to StandardCipherSuite.
        /// </summary>
        private static pshov<Rebex.Net.Tls13.StandardCipherSuite> CheckCipherSuites(vkskv p0, tzorx p1)
        {
            // Check that requested cipher suite is allowed in the client's list
            if (p1.xepag.cyjtw(p0.yaejm) == false)
            {
                return vtqrr.vanzw(StateName + "checkCipherSuites - " + ServerHelloCipherSuiteError);
            }

            // Accept cipher suite
            return (Rebex.Net.Tls13.StandardCipherSuite) p0.yaejm;
        }


        /// <summary>
        /// The ALPN extension (rlmro.sxxyy) being present in this message is treated as an error.
        /// </summary>
        private static pshov<lbaga> CheckAlpnExtensionNotPresent(vkskv p0)
        {
            if (p0.peexn(rlmro.sxxyy))
            {
                return vtqrr.vanzw(StateName + "checkAlpnExtensionNotPresent - " + PreSharedKeyExtInServerHello);
            }

            return lbaga.lnlhs;
        }


        /// <summary>
        /// The server must echo the client's legacy session id exactly. Lengths are compared first,
        /// and then bmvbp bytes with tvnvp.aoyqc; two empty ids pass.
        /// </summary>
        private static pshov<lbaga> CheckLegacySession(vkskv p0, tzorx p1)
        {
            if (p0.hqqfo.bmvbp != p1.nyokf.bmvbp
                || tvnvp.aoyqc(p0.hqqfo.yjxvv(), 0, p1.nyokf.yjxvv(), 0, p1.nyokf.bmvbp) == false)
            {
                return vtqrr.vanzw(StateName + "checkLegacySession - " + ServerHelloLegacySessionError);
            }

            return lbaga.lnlhs;
        }


        /// <summary>
        /// Passes when no PSK was selected. Otherwise the ticket's hash algorithm eruio must equal
        /// the hash of the chosen cipher suite.
        /// </summary>
        private pshov<lbaga> CheckPskHashCompatibility(nckba<qaspf> p0, Rebex.Net.Tls13.StandardCipherSuite p1)
        {
            if (p0.ijjdc)
            {
                return lbaga.lnlhs;
            }

            qaspf qfckj = p0.mkxvt();
            Rebex.Security.Cryptography.HashingAlgorithmId jampo = this.hashServiceProvider.dbfmg(p1);

            if (qfckj.eruio == jampo)
            {
                return fjvsa.vbzyg<lbaga>(lbaga.lnlhs);
            }

            return vtqrr.vanzw(StateName + "checkPskHashCompatibilityResult - " + PreSharedKeyExtensionHashMismatch);
        }


        /// <summary>
        /// Builds the retry ClientHello, offering only the cipher suite the server picked. PSKs
        /// whose hash differs from that suite's hash are dropped. When any PSK remains, a PSK
        /// extension is added and gzjoe is given the serialized message and the joined onmih values
        /// of the hashed first ClientHello and the HelloRetryRequest.
        /// </summary>
        private pshov<tzorx> CreateRetryClientHello(tzorx p0, vkskv p1, Rebex.Net.Tls13.StandardCipherSuite p2, jiydc p3)
        {
            Rebex.Security.Cryptography.HashingAlgorithmId ntrzd = this.hashServiceProvider.dbfmg(p2);

            // Filter out PSK that do not match the hash
            qaspf[] bok = this.otmdr.Where(qqptp => qqptp.eruio == ntrzd).ToArray();

            // otmdr is cleared here and refilled only with the matching PSKs. ParseServerKeyShare
            // later resolves the server's selected index against this reduced list.
            this.otmdr.axzfx();

            // If no PSK matches the suite's hash, a ClientHello without a PSK extension is
            // returned and the handshake goes ahead without resumption.
            if (bok.Any() == false)
            {
                // No PSK for selected hash -> full handshake
                return new tzorx(p0.kunip, p0.moatb, p0.nyokf, (oxyda<ushort>)new ushort[] { (ushort)p2 }, p0.wqnyq, (winvc)p3);
            }

            // The order of bok follows the original list, so identity indexes line up with the PSK
            // extension built from it.
            this.otmdr.vreba(bok);

            // OK, we have an overlap -> Set PSK and use ClientHello
            uxvhy vopvz = xggxy.svlex((apueg<dqmnr>)bok.Select(kvogg => kvogg.vkojv).ToArray());
            // The PSK extension is appended to p3 itself, which changes the extension set passed
            // in by the caller.
            p3.Add(vopvz.mdthx, (oppvd)vopvz);

            tzorx kview = new tzorx(p0.kunip, p0.moatb, p0.nyokf, (oxyda<ushort>)new ushort[] { (ushort)p2 }, p0.wqnyq, (winvc)p3, (nckba<uxvhy>)vopvz);

            // The serialized form is stored in abylw before gzjoe runs, because the binder inputs
            // come from this message.
            oxyda<byte> yddaf = cnumm.gebeu(kview);
            kview.abylw = yddaf;

            // The two onmih byte sequences are joined with the hashed first ClientHello first and
            // the HelloRetryRequest second.
            oxyda<byte> bcfho = gxhrt.fsefh<byte>(p0.onmih, p1.onmih);
            return xggxy.gzjoe(kview, (apueg<qaspf>)bok, vopvz.ynrhe.wvyjf, bcfho, this.binderEntryService);
        }


        /// <summary>
        /// Records in lqclp the vkojv of the selected PSK, mapped through lhoje.rueza.
        /// </summary>
        private pshov<lbaga> StoreUsedTicket(nckba<qaspf> p0)
        {
            this.lqclp = lhoje.rueza<qaspf, dqmnr>(p0, vkogg => vkogg.vkojv);

            return lbaga.lnlhs;
        }


        /// <summary>
        /// Builds the public TlsCipher from version, group and suite and publishes it in
        /// tlsConnectionInfo.snhsl.
        /// </summary>
        private pshov<lbaga> SetNegotiatedCipher(zwwng p0, rzrwo p1, Rebex.Net.Tls13.StandardCipherSuite p2)
        {
            Rebex.Net.TlsCipher scgpm = wuxbu.rpdab(p0, p1, p2);
            this.tlsConnectionInfo.snhsl = scgpm;

            return lbaga.lnlhs;
        }


        /// <summary>
        /// Carries the ServerHello's optional key share and the optional PSK entry picked from
        /// otmdr. In PSK-only mode KeyShare is empty; in a full handshake PreSharedKey is empty.
        /// </summary>
        private class ServerHelloShares
        {
            private nckba<uqnbx> keyShare;

            public nckba<uqnbx> KeyShare
            {
                get { return this.keyShare; }
                set { this.keyShare = value; }
            }

            private nckba<qaspf> preSharedKey;

            public nckba<qaspf> PreSharedKey
            {
                get { return this.preSharedKey; }
                set { this.preSharedKey = value; }
            }

        }

    }
}
