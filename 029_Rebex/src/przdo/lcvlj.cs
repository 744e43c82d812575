/*
 * Inspects the server's certificate and CertificateVerify messages during the handshake. The
 * signature scheme must have been offered by the client and be accepted by the certificate
 * manager. A chain is then built from the certificate message. Next come any OCSP status on the
 * first certificate entry, the chain's validity, and the CertificateVerify signature over the
 * transcript hash. A copy of the accepted chain is stored on this state and on the shared
 * certificate data provider. The state then moves to phase zmjuz.krorh.
 */
namespace przdo;

using System;
using Rebex;

internal class lcvlj : fgnsf
{
    private const string signatureAlgorithmNotOfferedMessage = "CertificateVerify signature uses signature algorithm which is not allowed by the ClientHello-SignatureAlgorithms extension.";
    private const string signatureAlgorithmNotAllowedMessage = "CertificateVerify signature uses signature algorithm which is not allowed by TLS 1.3 protocol.";
    private const string incompatiblePublicKeyMessage = "CertificateVerify signature uses signature algorithm which is not compatible with the provided certificate's public key.";
    private const string certificateValidationFailedMessage = "Validation of Server Certificate failed with: {0}.";
    private const string badSignatureMessage = "Bad Server CertificateVerify.Signature.";
    private const string cannotBuildChainMessage = "Cannot build valid certificate chain.";
    private const string ocspStatusMessage = "OCSP response status is: '{0}'. Expected 'Success' status.";
    private const string missingOcspResponseMessage = "StatusRequest extension does not contain OSCP response.";
    private const string unexpectedStatusRequestMessage = "CertificateEntry contains StatusRequest extension (OCSP) but ClientHello did not offer StatusRequest extension.";

    private readonly woala certificateManager;
    private readonly pfjpa certificateDataProvider;

    #region Constructors

    /// <summary>
    /// Starts in phase zmjuz.fynmi; both collaborators are required and a null one throws
    /// ArgumentNullException.
    /// </summary>
    public lcvlj(szwyn client, fgnsf context, vykiv provider, woala certificateManager, pfjpa certificateDataProvider)
        : base(client, provider, context, zmjuz.fynmi)
    {
        if (certificateManager == null)
        {
            throw new ArgumentNullException(global::gp.he(37095));
        }

        if (certificateDataProvider == null)
        {
            throw new ArgumentNullException(global::gp.he(36925));
        }

        this.certificateManager = certificateManager;
        this.certificateDataProvider = certificateDataProvider;
    }

    #endregion

    protected override nhffi<qpxjr> ebrwf(fyzko p)
    {
        // Runs nller(p) after the certificate block but keeps only the chain. It then stores the
        // chain before choosing the next phase.
        var x = gacax.eqsxm(
            gacax.grunm(
                gacax.grunm(
                    inspectCertificateBlock(p),
                    chain => nller(p),
                    (chain, serverHello) => chain),
                chain => storeServerCertificate(chain),
                (chain, stored) => nkdmt.bohzh(this, zmjuz.krorh, aqzep)),
            next => new qpxjr(next));

        return x;
    }

    private nhffi<oclel> inspectCertificateBlock(fyzko p)
    {
        var handshakeState = this.fnghi<eqmty>(nqscu.gyvog).zqxrh();
        var clientHello = kxore.zqxrh();
        var certificateMessage = this.fnghi<qnfas>(nqscu.ztmnx).zqxrh();
        var verificationContext = handshakeState.xugkr;
        var signatureScheme = p.azxfq;

        // The scheme must be one of those the client listed in its wmgwg extension, and the
        // certificate manager must also allow it (uqhgk).
        var offeredSchemes = clientHello.jeqty(rwvrz.wmgwg).zqxrh().phfft<dsvgk>().bkdby;
        if (!offeredSchemes.mxkbj(scheme => scheme == signatureScheme))
        {
            return wsiwv.bvdrb(global::gp.he(34373));
        }

        if (!certificateManager.uqhgk(signatureScheme))
        {
            return wsiwv.bvdrb(global::gp.he(34610));
        }

        var chainResult = certificateManager.yhnug(certificateMessage.lwysv);
        // When no chain can be built (ufeas), the error comes from phblr rather than bvdrb.
        if (chainResult.ufeas)
        {
            return wsiwv.phblr(global::gp.he(33946));
        }

        // The chain is disposed when this block exits. The value passed on is chain.iaqnv() rather
        // than chain itself.
        using (var chain = chainResult.zqxrh())
        {
            if (!certificateManager.zdawp(chain, signatureScheme))
            {
                return wsiwv.bvdrb(global::gp.he(33848));
            }

            // Checks OCSP first, then validates the chain with verificationContext.uowjz. Only
            // then does it take the transcript hash (nqcsk) that the signature is checked against.
            var transcriptHash = gacax.grunm(
                okPhase2517(certificateMessage, chain),
                ocspChecked => okPhase2516(certificateManager, certificateMessage, chain, verificationContext.uowjz),
                (ocspChecked, chainValidated) => tlmcf.zqxrh().nqcsk);

            return gacax.grunm(
                transcriptHash,
                hash => okPhase2518(chain, p, (ArrayView<byte>)hash),
                (hash, signatureVerified) => chain.iaqnv());
        }
    }

    private nhffi<euinp> storeServerCertificate(oclel chain)
    {
        // Sets grblx and gzsva from separate iaqnv() calls, so the two fields never share one
        // object.
        var certificateCopy = (krgyz<oclel>)chain.iaqnv();
        grblx = certificateCopy;

        // The new mwcgz keeps what rwzdf derives from the previous gzsva's ziypc, alongside the
        // new chain.
        certificateDataProvider.gzsva = (krgyz<mwcgz>)new mwcgz(
            rwzdf.epkeb<oclel>(rwzdf.tmeyh<mwcgz, krgyz<oclel>>(certificateDataProvider.gzsva, previous => previous.ziypc)),
            (krgyz<oclel>)chain.iaqnv());

        return euinp.rhdaw;
    }

    private nhffi<euinp> okPhase2516(woala certificateManager, qnfas certVerify, oclel chain,
        uqlly certificateDataProvider)
    {
        if (chain.ahoxv == null)
        {
            kfrcb.nlbcj(jvmqm.Debug, global::gp.he(55376), global::gp.he(34282));
        }
        else
        {
            dulks.hdjwl(kfrcb, jvmqm.Debug, global::gp.he(55376), global::gp.he(34248), chain.ahoxv.gpzmn());
        }

        // A status of 0 means the chain passed. Any other value becomes an error carrying the
        // status, its xhsyu mapping and context built by nmqlw.
        var status = certificateManager.blnxd(chain, certificateDataProvider);
        dulks.hdjwl(kfrcb, jvmqm.Debug, global::gp.he(55376), global::gp.he(36122), status);

        if (status != 0)
        {
            return wsiwv.hxqow(global::gp.he(34086) + roihn.ihwnc(global::gp.he(34159), status),
                xhsyu.efxcf(status), nmqlw.nzrwg(status, global::gp.he(11434), chain, certificateDataProvider.gzloi));
        }

        return euinp.rhdaw;
    }

    private nhffi<euinp> okPhase2517(qnfas certVerify, oclel firstCert)
    {
        // Only the first certificate entry is checked for a status request. When it has none
        // (ufeas), there is nothing to check.
        var firstEntry = certVerify.lwysv.jfdbn();
        var statusRequest = firstEntry.jeqty(rwvrz.ntliw);
        if (statusRequest.ufeas)
        {
            return euinp.rhdaw;
        }

        // A status response the client never asked for (no ntliw in its hello) is rejected.
        if (!kxore.zqxrh().kxeer(rwvrz.ntliw) && statusRequest.wopni)
        {
            return wsiwv.wwmje(global::gp.he(34138));
        }

        var statusExtension = statusRequest.zqxrh().phfft<jebka>();
        if (!statusExtension.srnzs)
        {
            return wsiwv.shdoj(global::gp.he(47641));
        }

        var ocspResponse = statusExtension.qzsdf.zqxrh();
        // Only a Successful OCSP response is accepted. It is then attached to the first
        // certificate in the chain (index 0).
        if (ocspResponse.qhcor != mrjuk.Successful)
        {
            return wsiwv.shdoj(global::gp.he(48016) + roihn.ihwnc(global::gp.he(47911), ocspResponse.qhcor));
        }

        firstCert[0].erdzn = (krgyz<nwqhq>)ocspResponse;

        return euinp.rhdaw;
    }

    private nhffi<euinp> okPhase2518(oclel chain, fyzko certVerify, ArrayView<byte> fin)
    {
        // The wiwtm guard means werxa formats the scheme only when debug logging is enabled.
        if (dulks.wiwtm(kfrcb, jvmqm.Debug))
        {
            dulks.hdjwl(kfrcb, jvmqm.Debug, global::gp.he(55376), global::gp.he(47978), xhsyu.werxa(certVerify.azxfq));
        }

        // Verifies the CertificateVerify signature (bppen) with the chain's ahoxv under the chosen
        // scheme over the transcript hash fin. A false result fails the handshake.
        if (!certificateManager.kuvfx(chain.ahoxv, certVerify.bppen, certVerify.azxfq, fin, nbvjl.mwctj))
        {
            return wsiwv.zpvaf(global::gp.he(47292));
        }

        return euinp.rhdaw;
    }

}
