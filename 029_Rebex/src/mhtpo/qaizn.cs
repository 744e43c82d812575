/*
 * Handles the server's signature message (igtth). It checks the signature algorithm, builds and
 * validates the server certificate chain from the earlier certificate message, and verifies the
 * signature against the handshake hash. yfnxt chains VerifyServerCertificate, the inherited bgvps
 * and StoreServerCertificates, then asks the factory for the azhlp state. VerifyServerCertificate
 * reads the handshake context, the last ClientHello, the certificate message and the hash in
 * wsdsb, all recorded by earlier states, so these must already exist. The checked certificates end
 * up both in vnhpb and in the connection info's fwhsy.
 */
using System;
using System.Linq;

namespace mhtpo
{
    internal class qaizn : rckhr
    {
        /// <summary>
        /// Service used for every certificate decision in this state: allowed algorithms, chain
        /// building, key compatibility, trust validation and the signature check.
        /// </summary>
        private readonly iloyc certificateService;
        private readonly wywjh tlsConnectionInfo;

        /// <summary>
        /// Passes sczib.lunfo to the base. This is the value evpvh requests from the factory when
        /// ServerHello carries a preshared key.
        /// </summary>
        public qaizn(qxhtf handshakeConnectionStateFactory, rckhr previousState, ndolx handshakeSerializer, iloyc certificateService, wywjh tlsConnectionInfo)
            : base(
                handshakeConnectionStateFactory,
                  handshakeSerializer,
                  previousState,
                  sczib.lunfo)
        {
            if (certificateService == null)
                throw new ArgumentNullException(nameof(certificateService));
            if (tlsConnectionInfo == null)
                throw new ArgumentNullException(nameof(tlsConnectionInfo));

            this.certificateService = certificateService;
            this.tlsConnectionInfo = tlsConnectionInfo;
        }

        protected override prmsi<vcrhb> yfnxt(igtth value)
        {
            // The certificate object produced by VerifyServerCertificate is carried through to
            // StoreServerCertificates. The next state requested here is always azhlp.
            return this.VerifyServerCertificate(value)
                .towlu(certificates => this.bgvps(value), (certificates, processed) => new { certificates, processed })
                .towlu(received => this.StoreServerCertificates(received.certificates), (received, stored) => new { received, stored })
                .wnoyj(completed => new { completed, nextState = this.sijhv.emgrt(this, sczib.azhlp, this.zqqfa) })
                .wnoyj(result => new vcrhb(result.nextState));
        }

        private const string AlgorithmNotOfferedMessage = "CertificateVerify signature uses signature algorithm which is not allowed by the ClientHello-SignatureAlgorithms extension.";
        private const string AlgorithmNotAllowedMessage = "CertificateVerify signature uses signature algorithm which is not allowed by TLS 1.3 protocol.";
        private const string AlgorithmIncompatibleMessage = "CertificateVerify signature uses signature algorithm which is not compatible with the provided certificate's public key.";

        private const string ValidationFailedMessage = "Validation of Server Certificate failed with: {0}.";
        private const string BadSignatureMessage = "Bad Server CertificateVerify.Signature.";
        private const string NoChainMessage = "Cannot build valid certificate chain.";

        private prmsi<iwqnt> VerifyServerCertificate(igtth value)
        {
            // Each earlier message is fetched through dfxyi(). The ClientHello is the most
            // recently recorded one.
            mypgy handshakeContext = this.gryqn<mypgy>().dfxyi();
            ejvxe clientHello = this.njwwr<ejvxe>().Last();
            yjtgy certificateMessage = this.gryqn<yjtgy>().dfxyi();
            orshv connectionSettings = handshakeContext.jfjdi;
            // Checks run in this order: the algorithm was offered in the ClientHello, fpycm allows
            // it, a chain is found, the algorithm is compatible with the key, trust validation
            // passes, and the signature verifies. For example, an algorithm the client never
            // listed fails with AlgorithmNotOfferedMessage before any chain is built.
            zsiev signatureAlgorithm = value.umabg;

            vboaz signatureAlgorithmsExtension = clientHello
                .cfnvw(wduwb.awuhv)
                .Single()
                .kzrzp<vboaz>();

            didvb<zsiev> offeredAlgorithms = signatureAlgorithmsExtension.wwkcu;

            // check, if CertificateVerify algorithm is in ClientHello-SignatureAlgorithms list
            if (!offeredAlgorithms.mjvng(algorithm => algorithm == signatureAlgorithm))
            {
                return smvsw.xvlhe(AlgorithmNotOfferedMessage);
            }

            // check, if CertificateVerify algorithm is allowed by TLS 1.3 protocol
            if (!this.certificateService.fpycm(signatureAlgorithm))
            {
                return smvsw.xvlhe(AlgorithmNotAllowedMessage);
            }

            // find certificate chain
            gkzww<iwqnt> chain = this.certificateService.zwqhs(certificateMessage.fhgxc);

            // When zwqhs finds no chain, the failure comes from zxrev rather than from the xvlhe
            // used by the algorithm checks.
            if (chain.hmwka)
            {
                return smvsw.zxrev(NoChainMessage);
            }

            // From here on, the finally block disposes certificates on every exit, including the
            // early return for an incompatible algorithm. What leaves the method is the value of
            // certificates.tebte().
            iwqnt certificates = chain.dfxyi();

            try
            {
                // check, if CertificateVerify signature algorithm is allowed for this public key type
                if (!this.certificateService.nfmfw(certificates, signatureAlgorithm))
                {
                    return smvsw.xvlhe(AlgorithmIncompatibleMessage);
                }

                // The hash is read from wsdsb only after trust validation succeeds and is passed
                // as bytes to VerifySignature. tebte() runs inside the chain, before the finally
                // block disposes certificates.
                return this.ValidateServerCertificate(this.certificateService, certificates, connectionSettings.ofkgr)
                    .wnoyj(validated => new { validated, hash = this.wsdsb.dfxyi().xdoih })
                    .towlu(computed => this.VerifySignature(certificates, value, (didvb<byte>)computed.hash), (computed, verified) => new { computed, verified })
                    .wnoyj(checkedSignature => new { checkedSignature, result = certificates.tebte() })
                    .wnoyj(done => done.result);
            }
            finally
            {
                ((IDisposable)certificates)?.Dispose();
            }
        }

        private prmsi<qdonz> StoreServerCertificates(iwqnt value)
        {
            // tebte() is called separately for vnhpb and for the new utrii entry. The new fwhsy is
            // built by qxjqa helpers from the existing fwhsy's ptqwh values together with these
            // certificates.
            gkzww<iwqnt> serverCertificates = (gkzww<iwqnt>)value.tebte();
            this.vnhpb = serverCertificates;
            this.tlsConnectionInfo.fwhsy = (gkzww<utrii>)new utrii(qxjqa.wofon<iwqnt>(qxjqa.cuwge<utrii, gkzww<iwqnt>>(this.tlsConnectionInfo.fwhsy, info => info.ptqwh)),
                                                 (gkzww<iwqnt>)value.tebte());

            return qdonz.heymb;
        }

        private prmsi<qdonz> ValidateServerCertificate(iloyc service, iwqnt certificates, whwts validationOptions)
        {
            // The eyfpy check only chooses which log line is written. Validation below runs in
            // both cases.
            ugbwt chain = certificates.eyfpy;
            if (chain == null)
            {
                this.uteji.ampao(
                    mfdlu.runql,
                    "server NoResult sc",
                    "Server has NO chain result.");
            }
            else
            {
                kvggn.oqrqg(
                    this.uteji,
                    mfdlu.runql,
                    "server chrTGN sc",
                    "Server has a chain and has build a chain {0}.",
                    new object[] { certificates.eyfpy.pacsk() });
            }

            // pqasw decides trust using the ofkgr options from the connection settings. Only the
            // result tdeup counts as success.
            tupot validationResult = service.pqasw(certificates, validationOptions);

            kvggn.oqrqg(
                this.uteji,
                mfdlu.runql,
                "server ChainChkAftr02 sc",
                "Certificate validation returned with result. TrustValidationResult: {0}.",
                new object[] { validationResult });

            if (validationResult != tupot.tdeup)
            {
                // The message begins with the name of the success value. For a result R it reads
                // "tdeup, " followed by mxocm's output for the format text and R.
                string resultName = nameof(tupot.tdeup);

                string prefix = resultName + ", ";

                string message = prefix +
                    ecorg.mxocm(
                    "Server Certificate validation failed with {0}.", new object[] { validationResult });

                // joruc receives the message, a value mapped from the result by mtlqn, and a value
                // from nzhgp built from the result, the "server" label, the certificates and the
                // options' easrm.
                return smvsw.joruc(
                    message,
                    emwkh.mtlqn(validationResult),
                    xbhli.nzhgp(validationResult, "server", certificates, validationOptions.easrm));
            }

            return qdonz.heymb;
        }

        private prmsi<qdonz> VerifySignature(iwqnt certificates, igtth certificateVerify, didvb<byte> hash)
        {
            // this is just for logging
            if (kvggn.eyvmh(this.uteji, mfdlu.runql))
            {
                kvggn.oqrqg(
                    this.uteji,
                    mfdlu.runql,
                    "Verify Certificate Signature Computed Hash",
                    "Computed hash for verification: {0}.",
                    new object[] { emwkh.qtkkp(certificateVerify.umabg) });
            }

            // gmbuj receives the chain eyfpy, the signature bytes iwieg, the algorithm, the
            // handshake hash and liehy.tcrmw. A false result fails through rlokc with
            // AlgorithmIncompatibleMessage.
            if (!this.certificateService.gmbuj(certificates.eyfpy, certificateVerify.iwieg, certificateVerify.umabg, hash, liehy.tcrmw))
            {
                return smvsw.rlokc(AlgorithmIncompatibleMessage);
            }

            // success
            return qdonz.heymb;
        }
    }
}
