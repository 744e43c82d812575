/*
 * Runs the server side of a TLS 1.3 handshake after the ClientHello, as one chained pipeline in
 * qmsaz. It picks the hash service, derives the early secret and checks any PSK binder. It then
 * sends ServerHello, derives the handshake secret, and sends EncryptedExtensions, an optional
 * CertificateRequest, Certificate and the verify step. Last it derives the application secret and
 * fills tlsConnectionInfo. Steps share state through the anonymous objects passed along the chain
 * and through the inherited fields oghbm (hash service) and hdfpj (latest secret), so their order
 * matters.
 */
using System;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using System.Collections.Generic;
using System.Linq;

namespace axqwa
{
    internal class bjjrv : cqdlu
    {
        private const string PskBinderMismatchMessage = "CLient/Server Preshared Key binder value mismatch.";

        private readonly uvttw binderEntryService;

        private readonly vognw certificateService;

        private readonly ohmfr hashServiceProvider;

        private readonly muvps keyScheduleService;

        private readonly yehpm keyPairGenerator;

        private readonly nilin randomBytesGenerator;

        private readonly sjocy serverVerifyFinishedDataService;

        private readonly olylt tlsConnectionInfo;

        /// <summary>
        /// Only the services this state uses itself are null-checked here; contextProvider,
        /// messageDispatcher and logger go straight to the base together with dkrhg.saqod.
        /// </summary>
        public bjjrv(qupkv contextProvider, xjpsk messageDispatcher, cqdlu logger, nilin randomBytesGenerator, yehpm privatePublicKeyPairGenerator, muvps keyScheduleService, ohmfr hashServiceProvider, vognw certificateService, sjocy serverVerifyFinishedDataService, uvttw binderEntryService, olylt tlsConnectionInfo)
            : base(contextProvider, messageDispatcher, logger, dkrhg.saqod)
        {
            if (randomBytesGenerator == null)
            {
                throw new ArgumentNullException("randomBytesGenerator");
            }
            if (privatePublicKeyPairGenerator == null)
            {
                throw new ArgumentNullException("privatePublicKeyPairGenerator");
            }
            if (keyScheduleService == null)
            {
                throw new ArgumentNullException("keyScheduleService");
            }
            if (hashServiceProvider == null)
            {
                throw new ArgumentNullException("hashServiceProvider");
            }
            if (certificateService == null)
            {
                throw new ArgumentNullException("certificateService");
            }
            if (serverVerifyFinishedDataService == null)
            {
                throw new ArgumentNullException("serverVerifyFinishedDataService");
            }
            if (binderEntryService == null)
            {
                throw new ArgumentNullException("binderEntryService");
            }
            if (tlsConnectionInfo == null)
            {
                throw new ArgumentNullException("tlsConnectionInfo");
            }
            this.randomBytesGenerator = randomBytesGenerator;
            keyPairGenerator = privatePublicKeyPairGenerator;
            this.keyScheduleService = keyScheduleService;
            this.hashServiceProvider = hashServiceProvider;
            this.certificateService = certificateService;
            this.serverVerifyFinishedDataService = serverVerifyFinishedDataService;
            this.binderEntryService = binderEntryService;
            this.tlsConnectionInfo = tlsConnectionInfo;
        }

        protected override xyeyp<jugcv> qmsaz(mcnao context)
        {
            // Each stage gets the state object built by the stage before it and passes on only the
            // members later stages need. Entries collects every outgoing message with the secret
            // that protects it, and the final jugcv returns them as an array.
            var started = fgxhb.kfhxo(nequn(context), message => new { Message = message, Entries = new List<hgtsg>() });
            // The hash service must come first: CreateHashService also stores it in oghbm, and
            // DeriveHandshakeSecret and ComputeNextSecret read it from there rather than from this
            // state.
            var withHash = fgxhb.mtkmv(started, s => CreateHashService(context.wpnal), (s, hashService) => new { s.Entries, HashService = hashService });
            var withEarlySecret = fgxhb.mtkmv(withHash, s => DeriveEarlySecret(context, s.HashService), (s, earlySecret) => new { s.Entries, s.HashService, EarlySecret = earlySecret });
            // The binder check needs the early secret, so it comes after DeriveEarlySecret. If the
            // binder does not match, the result is a failure instead of a value for the later
            // stages.
            var withBinder = fgxhb.mtkmv(withEarlySecret, s => ValidatePskBinder(context, s.EarlySecret), (s, validated) => s);
            var withExtensions = fgxhb.kfhxo(withBinder, s => new { s.Entries, s.HashService, s.EarlySecret, Extensions = pgtzl.untlc() });
            var withKeyShare = fgxhb.mtkmv(withExtensions, s => CreateKeyShare(context), (s, keyShare) => new { s.Entries, s.HashService, s.EarlySecret, s.Extensions, KeyShare = keyShare });
            var withServerHello = fgxhb.mtkmv(withKeyShare, s => SendServerHello(context, s.Extensions, s.KeyShare, s.Entries), (s, serverHello) => s);
            // From here on EarlySecret is dropped from the state, because DeriveHandshakeSecret
            // disposes its key in a finally block.
            var withHandshakeSecret = fgxhb.mtkmv(withServerHello, s => DeriveHandshakeSecret(context, s.KeyShare, s.EarlySecret), (s, handshakeSecret) => new { s.Entries, s.HashService, HandshakeSecret = handshakeSecret });
            var withEncryptedExtensions = fgxhb.mtkmv(withHandshakeSecret, s => SendEncryptedExtensions(context, s.Entries, s.HandshakeSecret), (s, entries) => s);
            var withCertificateRequest = fgxhb.mtkmv(withEncryptedExtensions, s => SendCertificateRequest(context, s.Entries, s.HandshakeSecret), (s, entries) => s);
            var withCertificate = fgxhb.mtkmv(withCertificateRequest, s => SendCertificate(context, s.Entries, s.HandshakeSecret, s.HashService), (s, chain) => new { s.Entries, s.HashService, s.HandshakeSecret, CertificateChain = chain });
            // The verify step runs with the handshake secret and the entries gathered so far, and
            // must follow SendCertificate because it signs or MACs over those messages.
            var withVerify = fgxhb.mtkmv(withCertificate, s => hyijc.jpkmt(s.Entries, false, serverVerifyFinishedDataService.njyxe, s.HandshakeSecret, false, s.HashService, this), (s, entries) => s);
            var withCertificateInfo = fgxhb.mtkmv(withVerify, s => UpdateCertificateInfo(s.CertificateChain), (s, done) => s);
            var withNextSecret = fgxhb.mtkmv(withCertificateInfo, s => ComputeNextSecret(), (s, nextSecret) => new { s.Entries, s.HandshakeSecret, s.CertificateChain, NextSecret = nextSecret });
            var withApplicationSecret = fgxhb.mtkmv(withNextSecret, s => DeriveApplicationSecret(s.HandshakeSecret, s.NextSecret), (s, applicationSecret) => s);
            var withConnectionInfo = fgxhb.mtkmv(withApplicationSecret, s => UpdateConnectionInfo(context, s.CertificateChain), (s, done) => s);
            var withNextState = fgxhb.kfhxo(withConnectionInfo, s => new { s.Entries, NextState = fenronix.uhjcx(this, dkrhg.ujgjo, vklxa) });
            return fgxhb.kfhxo(withNextState, s => new jugcv(s.NextState, s.Entries.ToArray()));
        }

        private xyeyp<ugmod<tnktn>> CreateKeyShare(mcnao context)
        {
            // With a PSK, a key share is sent only when the PSK's vcath.jtmea() holds and
            // context.uqkax has a value. Without a PSK one is always generated. If none is sent
            // the result is an empty option, and ServerHello then has no key_share extension.
            if (!ShouldSendKeyShare(context))
            {
                return geftq.fixdh<tnktn>();
            }
            tnktn keyPair = keyPairGenerator.bgfpp(wotqy.iutna, context.rzaqs);
            // The generated key pair is stored on the context so later steps can reach it.
            context.bqzri(keyPair);
            return geftq.xkswz(keyPair.vdoye(context.uqkax.sezgt().bvdug, wotqy.iutna));
        }

        private xyeyp<npjsp> UpdateCertificateInfo(ugmod<CertificateChain> certificateChain)
        {
            // When no certificate was sent (the PSK path), the connection info is left unchanged.
            if (certificateChain.cngzg)
            {
                return npjsp.ugjnu;
            }
            CertificateChain chain = certificateChain.sezgt();
            zhcwx = chain.azmus();
            // Replaces dsuze with a new woffs built from the previous info's jwuqf and the chain
            // items now held in zhcwx.
            tlsConnectionInfo.dsuze = new woffs(qvzxv.mwzsl(qvzxv.xbhvk(tlsConnectionInfo.dsuze, (woffs info) => info.jwuqf)), qvzxv.xbhvk(zhcwx, (CertificateChain item) => item.azmus()));
            return npjsp.ugjnu;
        }

        private xyeyp<npjsp> UpdateConnectionInfo(mcnao context, ugmod<CertificateChain> certificateChain)
        {
            tlsConnectionInfo.nxssa = context.nxfam;
            // The key algorithm is known only when a chain is present and has a leaf certificate;
            // otherwise null is passed when resolving the cipher.
            KeyAlgorithm? keyAlgorithm = ((!certificateChain.kagvq || certificateChain.sezgt().LeafCertificate == null) ? ((KeyAlgorithm?)null) : new KeyAlgorithm?(certificateChain.sezgt().LeafCertificate.KeyAlgorithm));
            TlsCipher cipher = ldmye.ftnyb(context.hxyfr, context.rzaqs, context.fgubt, keyAlgorithm);
            tlsConnectionInfo.tagdg = cipher;
            // With a PSK, the PSK's axdwz value is also recorded on the connection info.
            if (context.detgy)
            {
                oxeqe psk = context.nszdm.sezgt();
                tlsConnectionInfo.arfis = psk.axdwz;
            }
            return npjsp.ugjnu;
        }

        private xyeyp<nyoey> DeriveApplicationSecret(nyoey handshakeSecret, nyoey nextSecret)
        {
            // Overwrites hdfpj, so after this step hdfpj holds the application secret instead of
            // the handshake secret.
            nyoey applicationSecret = keyScheduleService.iknhd(handshakeSecret, nextSecret);
            hdfpj = applicationSecret;
            return applicationSecret;
        }

        private xyeyp<List<hgtsg>> SendCertificateRequest(mcnao context, List<hgtsg> entries, nyoey handshakeSecret)
        {
            // A CertificateRequest is only sent when context.oacrx() holds; otherwise entries pass
            // through unchanged.
            if (!context.oacrx())
            {
                return entries;
            }
            pgtzl extensions = pgtzl.untlc();
            xgfgk settings = context.xrggx.iuroy;
            cvgth<algat> signatureAlgorithms = settings.bxdri;
            orurp signatureAlgorithmsExtension = new orurp(svrrs.SignatureAlgorithms, signatureAlgorithms, bcrsz.CertificateRequest);
            extensions.rezeu(signatureAlgorithmsExtension);
            cvgth<DistinguishedName> authorities = certificateService.txepv(settings.ayzkg);
            // The authorities extension is added only when certificateService yields a non-empty
            // list of distinguished names for settings.ayzkg. The signature algorithms extension
            // is always added.
            if (!authorities.fezlr)
            {
                nqbxe authoritiesExtension = new nqbxe(authorities, bcrsz.CertificateRequest);
                extensions.rezeu(authoritiesExtension);
            }
            fyonq certificateRequest = new fyonq(cvgth<byte>.ikpqp, extensions);
            // Recorded with the handshake secret, so the request goes out under handshake keys,
            // like the other messages after ServerHello.
            entries.Add(new hgtsg(certificateRequest, handshakeSecret, false, false));
            return fgxhb.mtkmv(qcgvb(certificateRequest), (xfdmg sent) => nequn(certificateRequest), (xfdmg sent, xfdmg received) => entries);
        }

        private xyeyp<List<hgtsg>> SendEncryptedExtensions(mcnao context, List<hgtsg> entries, nyoey handshakeSecret)
        {
            // An empty or null nxfam gives the shared pgtzl.xzrxn extensions; otherwise a single
            // hrhhv extension built from nxfam is sent.
            pdtwh extensions = ((string.IsNullOrEmpty(context.nxfam) ? pgtzl.xzrxn : CreateExtensions(new hrhhv(context.nxfam, bcrsz.EncryptedExtensions))));
            qcqev encryptedExtensions = new qcqev(extensions);
            entries.Add(new hgtsg(encryptedExtensions, handshakeSecret, false, false));
            return fgxhb.mtkmv(qcgvb(encryptedExtensions), (xfdmg sent) => nequn(encryptedExtensions), (xfdmg sent, xfdmg received) => entries);
        }

        private static pdtwh CreateExtensions(hrhhv extension)
        {
            pgtzl extensions = pgtzl.untlc();
            extensions.rezeu(extension);
            return extensions;
        }

        private xyeyp<ugmod<CertificateChain>> SendCertificate(mcnao context, List<hgtsg> entries, nyoey handshakeSecret, cvxgi hashService)
        {
            // A PSK handshake sends no certificate and returns an empty chain option. This is what
            // makes UpdateCertificateInfo skip and the key algorithm become null.
            if (context.detgy)
            {
                return geftq.fixdh<CertificateChain>();
            }
            return hyijc.cstwe(ugmod<fyonq>.jjkjs, context.dolnc, handshakeSecret, false, entries, certificateService, hashService, this, context.bebnm, context.yyakq, rxhgm);
        }

        private xyeyp<cvxgi> CreateHashService(HashingAlgorithmId hashAlgorithm)
        {
            cvxgi hashService = hashServiceProvider.qqrwx(hashAlgorithm);
            // Stored in oghbm for later stages that receive no hash service as a parameter.
            oghbm = geftq.xkswz(hashService);
            return fgxhb.nrbbv(hashService);
        }

        private xyeyp<nyoey> DeriveEarlySecret(mcnao context, cvxgi hashService)
        {
            // The input key material is the PSK's key bytes when a PSK was negotiated. Otherwise
            // it is built by puwjm.clkvc from hashService.whdxs.
            dsngo keyMaterial = context.nszdm.npdvu((oxeqe psk) => new dsngo(psk.axdwz.uxsrp.bhijc), () => new dsngo(puwjm.clkvc(hashService.whdxs)));
            return keyScheduleService.stcbj(vzwvj, keyMaterial, hashService, context.xrggx.iuroy.vcibo());
        }

        private xyeyp<npjsp> ValidatePskBinder(mcnao context, nyoey earlySecret)
        {
            if (!context.detgy)
            {
                return npjsp.ugjnu;
            }
            cvgth<byte> transcript = ComputeBinderTranscript(context);
            // The expected binder is computed from the early secret's key, the transcript up to
            // the truncated ClientHello, and the negotiated hash algorithm context.wpnal.
            hnfle expectedBinder = binderEntryService.qkeyc((jxzdd)earlySecret.ytsfo.fxrhr, transcript, context.wpnal);
            hnfle receivedBinder = context.nszdm.sezgt().fsguc;
            // The lengths are compared first so that vetxa.zstsn always compares two buffers of
            // expectedBinder's length.
            if (receivedBinder.azvka.adlty != expectedBinder.azvka.adlty || !vetxa.zstsn(expectedBinder.azvka.xgotk(), 0, receivedBinder.azvka.xgotk(), 0, expectedBinder.azvka.adlty))
            {
                // Returned as a failure result rather than thrown, so the pipeline in qmsaz stops
                // before ServerHello is sent.
                return mkwdn.yrzcp("ServerNegotiatedState/checkSupportedVersionExtension - tryValidatePskBinderCLient/Server Preshared Key binder value mismatch.");
            }
            return npjsp.ugjnu;
        }

        private cvgth<byte> ComputeBinderTranscript(mcnao context)
        {
            ikent clientHello = uisxo.sezgt();
            cvgth<byte> truncatedClientHello = clientHello.oqqif;
            // Concatenates the raw bytes of every message from istpz() in order. The one message
            // that is the current ClientHello is replaced by its truncated form oqqif, because the
            // binders cannot cover themselves.
            return istpz().Aggregate(cvgth<byte>.ikpqp, (cvgth<byte> transcript, xfdmg message) => (message.gjztj.nbtwo != bcrsz.ycsna || !message.Equals((object)clientHello)) ? fsdpy.xhdmo(transcript, message.rrdrx) : fsdpy.xhdmo(transcript, truncatedClientHello));
        }

        private xyeyp<nyoey> DeriveHandshakeSecret(mcnao context, ugmod<tnktn> keyShare, nyoey earlySecret)
        {
            try
            {
                fsmnz keyExchangeGroup = context.rzaqs;
                if (keyShare.cngzg)
                {
                    _ = context.nszdm.sezgt().vcath;
                }
                // oghbm must already hold the hash service, which CreateHashService guarantees; an
                // empty keyShare option is passed through on the PSK-only path.
                nyoey handshakeSecret = keyScheduleService.iztfc(earlySecret, oghbm.sezgt(), keyShare, keyExchangeGroup, context.fgubt);
                hdfpj = handshakeSecret;
                return handshakeSecret;
            }
            finally
            {
                // The early secret's key is disposed whether derivation succeeds or throws, so no
                // later stage may use earlySecret.
                earlySecret.kyiqv().Dispose();
            }
        }

        private xyeyp<zyltq> SendServerHello(mcnao context, pgtzl extensions, ugmod<tnktn> keyShare, List<hgtsg> entries)
        {
            // TLS 1.3 ServerHello random is 32 bytes.
            cvgth<byte> random = randomBytesGenerator.uaxhl(32);
            ikent clientHello = uisxo.sezgt();
            pqzus supportedVersion = new pqzus(wqcdh.Tls13, bcrsz.ServerHello);
            extensions.rezeu(supportedVersion);
            // The server share uses the group of the generated key pair. The client's matching
            // share comes from context.sszin, and keyPair.sxttp combines the two into the value
            // sent.
            if (keyShare.kagvq)
            {
                tnktn keyPair = keyShare.sezgt();
                tnktn negotiatedKeyShare = context.sszin(keyPair.qvucc);
                ejtrf keyShareExtension = new ejtrf(new hanbb(negotiatedKeyShare.qvucc, keyPair.sxttp(negotiatedKeyShare)), bcrsz.ServerHello);
                extensions.rezeu(keyShareExtension);
            }
            if (context.detgy)
            {
                oxeqe psk = context.nszdm.sezgt();
                icfrm pskExtension = new icfrm((ushort)psk.dcoxi, bcrsz.ServerHello);
                // The pre_shared_key extension carries the index of the selected client identity,
                // cast to ushort. It is added under its own key dbrdc rather than through rezeu.
                extensions.Add(pskExtension.dbrdc, pskExtension);
                lkpis = (ugmod<gjumy>)psk.axdwz;
            }
            // The legacy version field is TLS 1.2 as TLS 1.3 requires; the real version travels in
            // the supported_versions extension added above. The ClientHello session id is echoed,
            // and compression is 0.
            zyltq serverHello = new zyltq(wqcdh.Tls12, random, clientHello.gbyop, (ushort)context.fgubt, 0, extensions);
            // ServerHello is recorded with no secret, so it is sent unencrypted, unlike every
            // message after it.
            entries.Add(new hgtsg(serverHello, ugmod<nyoey>.jjkjs, false, false));
            return fgxhb.mtkmv(qcgvb(serverHello), (xfdmg sent) => nequn(serverHello), (xfdmg sent, xfdmg received) => serverHello);
        }

        private static bool ShouldSendKeyShare(mcnao context)
        {
            if (context.detgy)
            {
                return context.nszdm.sezgt().vcath.jtmea() && context.uqkax.kagvq;
            }
            return true;
        }

        private xyeyp<nyoey> ComputeNextSecret()
        {
            // Combines hdfpj (the handshake secret at this point) with oghbm to derive the next
            // secret. If either is absent, the result is a failure built from an empty exception
            // option.
            return qvzxv.mtywo(hdfpj, (nyoey secret) => oghbm, (nyoey secret, cvxgi hashService) => keyScheduleService.vddwl(secret, hashService)).npdvu<xyeyp<nyoey>>((nyoey secret) => fgxhb.nrbbv(secret), () => mkwdn.yixkj(ugmod<Exception>.jjkjs));
        }
    }
}
