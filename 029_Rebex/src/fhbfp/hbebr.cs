/*
 * Handles the server's CertificateVerify handshake message on the client side, where the state
 * passes qdjwr.emdur to its base. Several checks run in a fixed order, and the first failure stops
 * the rest and returns that failure. The signature scheme is checked against the ClientHello offer
 * and the service's allowed list, then a certificate chain is built from the earlier certificate
 * message, checked for key compatibility and accepted by the verifier. Finally the signature is
 * validated over the handshake hash. On success the chain is recorded in the inherited field and
 * in the connection info, and a result leading to qdjwr.riiba is produced.
 */
using System;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using System.Linq;

namespace fhbfp
{
    internal class hbebr : wlsfq
    {
        /// <summary>
        /// Does every certificate operation here: the scheme checks, chain building, acceptance and
        /// signature verification.
        /// </summary>
        private readonly ibvlq certificateService;
        /// <summary>
        /// Its xlgqy value is replaced once the chain has passed.
        /// </summary>
        private readonly ahqlx tlsConnectionInfo;

        private const string SignatureAlgorithmNotOfferedMessage = "CertificateVerify signature uses signature algorithm which is not allowed by the ClientHello-SignatureAlgorithms extension.";
        private const string SignatureAlgorithmNotAllowedMessage = "CertificateVerify signature uses signature algorithm which is not allowed by TLS 1.3 protocol.";
        private const string SignatureAlgorithmIncompatibleMessage = "CertificateVerify signature uses signature algorithm which is not compatible with the provided certificate's public key.";
        private const string CertificateValidationFailedMessage = "Validation of Server Certificate failed with: {0}.";
        private const string BadSignatureMessage = "Bad Server CertificateVerify.Signature.";
        private const string CannotBuildChainMessage = "Cannot build valid certificate chain.";

        public hbebr(qcbiy handshakeConnectionStateFactory, wlsfq previousState,
            ivomw handshakeSerializer, ibvlq certificateService, ahqlx tlsConnectionInfo)
            : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, qdjwr.emdur)
        {
            // Both dependencies are used without null checks later, so they are rejected here.
            if (certificateService == null)
            {
                throw new ArgumentNullException(nameof(certificateService));
            }
            if (tlsConnectionInfo == null)
            {
                throw new ArgumentNullException(nameof(tlsConnectionInfo));
            }

            this.certificateService = certificateService;
            this.tlsConnectionInfo = tlsConnectionInfo;
        }

        /// <summary>
        /// Runs ParseCertificate, then pxcec, then ValidateCertificateChain on the parsed chain,
        /// and builds the next state through lfuvg.dcrpk with qdjwr.riiba. Each enjom step keeps
        /// the earlier value paired with the new one, so a failure at any stage ends the pipeline.
        /// </summary>
        protected override jkzgq<faldo> nvdat(tzclw certificateVerify)
        {
            return this.ParseCertificate(certificateVerify)
                .enjom((Rebex.Security.Certificates.CertificateChain chain) => this.pxcec(certificateVerify),
                    (Rebex.Security.Certificates.CertificateChain chain, olgyb next) => new xvjcj<Rebex.Security.Certificates.CertificateChain, olgyb>(chain, next))
                .enjom((xvjcj<Rebex.Security.Certificates.CertificateChain, olgyb> parsed) => this.ValidateCertificateChain(parsed.haywp),
                    (xvjcj<Rebex.Security.Certificates.CertificateChain, olgyb> parsed, dduwn validated) => new iakid<xvjcj<Rebex.Security.Certificates.CertificateChain, olgyb>, dduwn>(parsed, validated))
                .txskd((iakid<xvjcj<Rebex.Security.Certificates.CertificateChain, olgyb>, dduwn> validated) => new ohlch<iakid<xvjcj<Rebex.Security.Certificates.CertificateChain, olgyb>, dduwn>,
                    icxvt>(validated, lfuvg.dcrpk(this, qdjwr.riiba, weybc)))
                .txskd((ohlch<iakid<xvjcj<Rebex.Security.Certificates.CertificateChain, olgyb>, dduwn>, icxvt> result) => new faldo(result.wifrx));
        }
        private jkzgq<Rebex.Security.Certificates.CertificateChain> ParseCertificate(tzclw certificateVerify)
        {
            // Settings come from the latest udfiq message, and the raw certificate data comes from
            // the latest agmaq message; both must already be in the handshake record.
            csvag connectionSettings = this.hybad<udfiq>().kyopb().rteav;
            var cachedClientHelloMessage = this.jilhy<ttqoz>().Last();
            var certificateData = this.hybad<agmaq>().kyopb().uvrfk;
            eeujy signatureScheme = certificateVerify.aekqr;

            // Single throws unless the cached ClientHello holds exactly one extension of this
            // kind.
            mfhag signatureAlgorithms = cachedClientHelloMessage.bqvjg(ejzli.qurxt).Single().nygbd<mfhag>();
            // A scheme the client never offered is refused before any certificate work is done.
            if (signatureAlgorithms.boaxz.gfkbm((eeujy offered) => offered == signatureScheme) == false)
            {
                return lcfqq.rhesx("ClientWaitForCertificateVerifyState/parseCertificate  - CertificateVerify signature uses signature algorithm which is not allowed by the ClientHello-SignatureAlgorithms extension.");
            }

            if (this.certificateService.jrzmf(signatureScheme) == false)
            {
                return lcfqq.rhesx("ClientWaitForCertificateVerifyState/parseCertificate  - CertificateVerify signature uses signature algorithm which is not allowed by TLS 1.3 protocol.");
            }

            // A chain that cannot be built is reported through bslgg rather than rhesx, unlike the
            // scheme checks.
            var chainResult = this.certificateService.rnufn(certificateData);
            if (!chainResult.lcgko)
            {
                return lcfqq.bslgg("ClientWaitForCertificateVerifyState/parseCertificate  - Cannot build valid certificate chain.");
            }
            // The chain is disposed when this block ends, so any later use goes through the value
            // returned by imevx.
            using (var chain = chainResult.kyopb())
            {
                // This checks that the leaf's public key type fits the signature scheme before the
                // costlier verification steps run.
                if (this.certificateService.zvwvd(chain, signatureScheme) == false)
                {
                    return lcfqq.rhesx("ClientWaitForCertificateVerifyState/parseCertificate  - CertificateVerify signature uses signature algorithm which is not compatible with the provided certificate's public key.");
                }
                // The certificate is accepted first, and only then is the signature checked. The
                // hash value from odhok is cast to bytes and used as the signed handshake hash.
                return this.VerifyCertificate(this.certificateService, chain, connectionSettings.wqxmc)
                    .txskd((dduwn verified) => new ivqaf<dduwn, ayigl>(verified, odhok.kyopb().dtdyo))
                    .enjom((ivqaf<dduwn, ayigl> verified) => this.ValidateSignature(chain, certificateVerify, (vwphg<byte>)verified.hvutv),
                        (ivqaf<dduwn, ayigl> verified, dduwn signed) => new vpxsg<ivqaf<dduwn, ayigl>, dduwn>(verified, signed))
                    .txskd((vpxsg<ivqaf<dduwn, ayigl>, dduwn> signed) => new jvzfn<vpxsg<ivqaf<dduwn, ayigl>, dduwn>, Rebex.Security.Certificates.CertificateChain>(signed, chain.imevx()))
                    .txskd((jvzfn<vpxsg<ivqaf<dduwn, ayigl>, dduwn>, Rebex.Security.Certificates.CertificateChain> result) => result.ubzfn);
            }
        }

        /// <summary>
        /// Stores the chain from imevx in the inherited suqmv field. It then replaces the
        /// connection info's xlgqy, carrying over ffpee from the previous value when there is one,
        /// and always reports success.
        /// </summary>
        private jkzgq<dduwn> ValidateCertificateChain(Rebex.Security.Certificates.CertificateChain chain)
        {
            brdwg<Rebex.Security.Certificates.CertificateChain> verifiedChain = chain.imevx();
            suqmv = verifiedChain;

            this.tlsConnectionInfo.xlgqy = new obglj(
                iapqh.poekp(iapqh.ylbbg(this.tlsConnectionInfo.xlgqy, (obglj previous) => previous.ffpee)),
                chain.imevx());

            return dduwn.atgxi;
        }

        /// <summary>
        /// Only an Accept result lets the handshake continue. Any other acceptance value becomes a
        /// tossm failure that carries the formatted message, a code from togol.zyryc, and
        /// CertificateVerifier.lznlv details for the "server" side.
        /// </summary>
        private jkzgq<dduwn> VerifyCertificate(ibvlq service, Rebex.Security.Certificates.CertificateChain chain, qllwk verificationSettings)
        {
            Certificate leafCertificate = chain.LeafCertificate;

            // Without a leaf certificate the log line leaves out the subject name.
            if (leafCertificate != null)
            {
                nnxmt.lleox(kyjyz, LogLevel.Debug, "TLS", "Verifying server certificate ('{0}').", leafCertificate.GetSubjectName());
            }
            else
            {
                kyjyz.kxbiy(LogLevel.Debug, "TLS", "Verifying server certificate.");
            }

            TlsCertificateAcceptance acceptance = service.vvexd(chain, verificationSettings);
            nnxmt.lleox(kyjyz, LogLevel.Debug, "TLS", "Certificate verification result: {0}.", acceptance);

            if (acceptance == TlsCertificateAcceptance.Accept)
            {
                return dduwn.atgxi;
            }

            return lcfqq.tossm("ClientWaitForCertificateVerifyState/verifyCertificate - " + cbqpp.yyekc(CertificateValidationFailedMessage, acceptance), togol.zyryc(acceptance), CertificateVerifier.lznlv(acceptance, "server", chain, verificationSettings.akxqb));
        }
        private jkzgq<dduwn> ValidateSignature(Rebex.Security.Certificates.CertificateChain chain, tzclw certificateVerify, vwphg<byte> handshakeHash)
        {
            // The guard skips formatting the scheme name unless debug logging is on.
            if (nnxmt.kdpjc(kyjyz, LogLevel.Debug))
            {
                nnxmt.lleox(kyjyz, LogLevel.Debug, "TLS", "Verifying server identity (CertificateVerify message with {0} signature).", togol.aobtj(certificateVerify.aekqr));
            }

            // The signature is checked against the leaf certificate's key, using the message's own
            // scheme and the handshake hash passed in by ParseCertificate.
            var signatureValid = this.certificateService.jnase(chain.LeafCertificate, certificateVerify.tzeem, certificateVerify.aekqr, handshakeHash, pfisp.borpy);
            if (signatureValid == false)
            {
                return lcfqq.kzbvi("ClientWaitForCertificateVerifyState/validateSignature - Bad Server CertificateVerify.Signature.");
            }

            return dduwn.atgxi;
        }
    }
}
