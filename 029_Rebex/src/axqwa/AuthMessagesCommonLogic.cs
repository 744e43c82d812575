/*
 * Builds the certificate and Finished part of a TLS handshake flight. Validation helpers check a
 * certificate request's signature-algorithms extension and its request-context length.
 * CreateClientCertificateMessages picks a certificate chain, queues a Certificate message and,
 * when a chain exists, a CertificateVerify message. CreateFinishedMessage computes and queues the
 * Finished message. Each built message is appended to the caller's messages list and passed to the
 * state object's qcgvb and nequn, with steps linked through fgxhb.mtkmv or fgxhb.kfhxo. When the
 * request's ectcg() holds, the request, the Certificate message and the CertificateVerify message
 * are also written to the transcript with phzzu.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace axqwa
{
    internal static class AuthMessagesCommonLogic
    {
        /// <summary>
        /// Public failure texts returned by the two request-context checks below; the other two
        /// texts are used only inside this class.
        /// </summary>
        public const string RequestContextNotEmptyMessage = "Certificate request context should have zero length.";
        public const string RequestContextEmptyMessage = "Certificate request context cannot be empty.";

        private const string MissingSignatureAlgorithmsMessage = "Required one SignatureAlgorithms extension.";
        private const string NoCertificateSelectedMessage = "No certificate can be selected.";

        /// <summary>
        /// Fails when udhca finds no extension for svrrs.iipaq (cngzg set); otherwise returns
        /// npjsp.ugjnu as the success value. CreateCertificateVerifyMessage later reads this same
        /// extension with sezgt() and does not check it again.
        /// </summary>
        public static xyeyp<npjsp> CheckSignatureAlgorithmsExtension(fyonq request)
        {
            if (request.udhca(svrrs.iipaq).cngzg)
            {
                return mkwdn.znfgw("AuthMessagesCommonLogic/checkSignatureAlgorithmsExtension - " + MissingSignatureAlgorithmsMessage);
            }

            return npjsp.ugjnu;
        }

        /// <summary>
        /// Passes only when rgbcj has length zero. For example, a 1-byte context makes adlty 1 and
        /// fails, while an empty context passes.
        /// </summary>
        public static xyeyp<npjsp> CheckIsEmptyCertificateRequestContext(fyonq request)
        {
            if (request.rgbcj.adlty > 0)
            {
                return mkwdn.znfgw("AuthMessagesCommonLogic/CheckIsEmptyCertificateRequestContext - " + RequestContextNotEmptyMessage);
            }

            return npjsp.ugjnu;
        }

        /// <summary>
        /// Reverses the check above: a zero-length rgbcj fails, and any length of one or more
        /// passes.
        /// </summary>
        public static xyeyp<npjsp> CheckIsNonEmptyCertificateRequestContext(fyonq request)
        {
            if (request.rgbcj.adlty == 0)
            {
                return mkwdn.znfgw("AuthMessagesCommonLogic/CheckIsNonEmptyCertificateRequestContext - " + RequestContextEmptyMessage);
            }

            return npjsp.ugjnu;
        }

        /// <summary>
        /// Runs in this order: choose a chain, log the outcome for the eumdn role, build and queue
        /// the Certificate message, record it in the transcript if needed, pass it to the state,
        /// then produce the CertificateVerify message. The returned value is the chosen chain,
        /// which may be empty.
        /// </summary>
        public static xyeyp<ugmod<Rebex.Security.Certificates.CertificateChain>> CreateClientCertificateMessages(
            ugmod<fyonq> certificateRequest, cvgth<Rebex.Security.Certificates.CertificateChain> availableChains, nyoey keySchedule, bool messageFlag,
            List<hgtsg> messages, otykf certificateService, cvxgi transcript, cqdlu state, cvgth<algat> signatureAlgorithms, cvgth<algat> certificateSignatureAlgorithms,
            rsjzl logger)
        {
            wotqy role = state.vzwvj;
            // For the eumdn role with no certificate request, geftq.fixdh is returned before any
            // message is queued or the transcript is touched.
            if (role == wotqy.eumdn)
            {
                if (certificateRequest.cngzg)
                {
                    return geftq.fixdh<Rebex.Security.Certificates.CertificateChain>();
                }

                logger.bezyd(Rebex.LogLevel.Debug, "TLS", "Client certificate authentication was requested.");
            }

            ugmod<Rebex.Security.Certificates.CertificateChain> selectedChain = SelectCertificateChain(certificateService, availableChains, certificateRequest, role, signatureAlgorithms, certificateSignatureAlgorithms);

            // For eumdn, a missing chain is not an error: the code only logs it, and an empty
            // Certificate message is still sent. Any other role fails with
            // NoCertificateSelectedMessage when no chain was selected.
            if (role == wotqy.eumdn)
            {
                if (selectedChain.kagvq)
                {
                    Rebex.Security.Certificates.Certificate leafCertificate = selectedChain.sezgt().LeafCertificate;
                    if (leafCertificate != null)
                    {
                        rprsj.ldiot(logger, Rebex.LogLevel.Debug, "TLS", "Suitable client certificate is available ('{0}').", leafCertificate.GetSubject());
                    }
                    else
                    {
                        logger.bezyd(Rebex.LogLevel.Debug, "TLS", "No suitable client certificate is available.");
                    }
                }
                else
                {
                    logger.bezyd(Rebex.LogLevel.Debug, "TLS", "No suitable client certificate is available.");
                }
            }
            else if (selectedChain.cngzg)
            {
                return mkwdn.yrzcp(NoCertificateSelectedMessage);
            }

            // With no chain, an empty extension list is used. The message context echoes the
            // request's rgbcj, or is empty when there is no request.
            cvgth<pcizn> extensions = selectedChain.kagvq ? certificateService.otdks(selectedChain.sezgt()) : cvgth<pcizn>.ikpqp;
            mjpdy certificateMessage = new mjpdy(certificateRequest.kagvq ? certificateRequest.sezgt().rgbcj : cvgth<byte>.ikpqp, extensions);
            messages.Add(new hgtsg(certificateMessage, keySchedule, false, messageFlag));
            if (certificateRequest.kagvq)
            {
                fyonq request = certificateRequest.sezgt();
                // The request is added to the transcript first and the Certificate message second,
                // and only when ectcg() holds on the request.
                if (request.ectcg())
                {
                    transcript.phzzu(request.rrdrx);
                    transcript.phzzu(certificateMessage.rrdrx);
                }
            }

            // The Certificate message goes through qcgvb and nequn before
            // CreateCertificateVerifyMessage runs. The final selector discards the intermediate
            // results and returns selectedChain.
            var sent = fgxhb.mtkmv(
                state.qcgvb(certificateMessage),
                message => state.nequn(message),
                (message, processed) => new { message, processed });
            return fgxhb.mtkmv(
                sent,
                step => CreateCertificateVerifyMessage(messages, messageFlag, certificateRequest, certificateService, selectedChain, keySchedule, transcript, state, logger),
                (step, result) => selectedChain);
        }

        /// <summary>
        /// For eumdn, wjmqy picks the chain from the distinguished names in the request's
        /// svrrs.trfko extension, using an empty list when there is no request or no such
        /// extension; availableChains and both algorithm lists are ignored. Other roles pass
        /// availableChains and the two algorithm lists to oqfks.
        /// </summary>
        public static ugmod<Rebex.Security.Certificates.CertificateChain> SelectCertificateChain(
            otykf certificateService, cvgth<Rebex.Security.Certificates.CertificateChain> availableChains,
            ugmod<fyonq> certificateRequest, wotqy role, cvgth<algat> signatureAlgorithms, cvgth<algat> certificateSignatureAlgorithms)
        {
            if (role == wotqy.eumdn)
            {
                ugmod<hiapg> exts = certificateRequest.kagvq ? certificateRequest.sezgt().udhca(svrrs.trfko) : ugmod<hiapg>.jjkjs;

                cvgth<Rebex.Security.Certificates.DistinguishedName> certificateAuthorities = exts.kagvq ? exts.sezgt().wlbgq<nqbxe>().swuxc : cvgth<Rebex.Security.Certificates.DistinguishedName>.ikpqp;
                return certificateService.wjmqy(certificateAuthorities);
            }

            return certificateService.oqfks(availableChains, signatureAlgorithms, certificateSignatureAlgorithms);
        }

        /// <summary>
        /// Computes the Finished message from keySchedule.ytsfo and appends it with finishedFlag
        /// and messageFlag. It returns the same list object that was passed in.
        /// </summary>
        public static xyeyp<List<hgtsg>> CreateFinishedMessage(
            List<hgtsg> messages, bool messageFlag, Func<jxzdd, ygovx, Rebex.Security.Cryptography.HashingAlgorithmId, cvgth<byte>> computeVerifyData,
            nyoey keySchedule, bool finishedFlag, cvxgi transcript, cqdlu state)
        {
            var withEntry = fgxhb.kfhxo(
                ComputeFinishedMessage(keySchedule.ytsfo, computeVerifyData, transcript, state),
                finished => new { finished, entry = AddFinishedMessage(finished, keySchedule, messages, messageFlag, finishedFlag) });
            return fgxhb.kfhxo(withEntry, step => messages);
        }

        private static xyeyp<List<hgtsg>> CreateCertificateVerifyMessage(
            List<hgtsg> messages, bool messageFlag, ugmod<fyonq> certificateRequest, otykf certificateService,
            ugmod<Rebex.Security.Certificates.CertificateChain> selectedChain, ugmod<nyoey> keySchedule,
            cvxgi transcript, cqdlu state, rsjzl logger)
        {
            // Without a chain no CertificateVerify message is built, and the list is returned
            // unchanged.
            if (selectedChain.cngzg)
            {
                return messages;
            }

            // Takes the svrrs.iipaq extension from the request when there is one, otherwise from
            // state.uisxo. Enumerable.Intersect keeps dxyev's order and drops duplicates: dxyev
            // [A,B,C] with bxdri [C,A] gives A, C.
            orurp signatureExtension = (certificateRequest.kagvq ? certificateRequest.sezgt().udhca(svrrs.iipaq) : state.uisxo.sezgt().udhca(svrrs.iipaq)).sezgt().wlbgq<orurp>();
            IEnumerable<algat> descriptors = Enumerable.Intersect<algat>(signatureExtension.dxyev, state.dpdcy.bxdri);

            if (state.vzwvj == wotqy.eumdn)
            {
                logger.bezyd(Rebex.LogLevel.Info, "TLS", "Performing client certificate authentication.");
            }

            // Signs with the chosen chain's leaf certificate, passing the intersected algorithms,
            // the transcript's hashing algorithm swahu and the current role.
            ppvxt signature = certificateService.dyjhq(selectedChain.sezgt().LeafCertificate, descriptors, transcript.swahu, state.vzwvj);

            // Formats the algorithm name only when rprsj.wqadk reports Debug for this logger.
            if (rprsj.wqadk(logger, Rebex.LogLevel.Debug))
            {
                rprsj.ldiot(logger, Rebex.LogLevel.Debug, "TLS", "Generated CertificateVerify message with {0} signature.", ldmye.rxmnw(signature.eiivd));
            }

            jhebs verifyMessage = new jhebs(signature.eiivd, signature.mkgtf);
            messages.Add(new hgtsg(verifyMessage, keySchedule, false, messageFlag));

            // After qcgvb and nequn, UpdateTranscriptWithCertificateVerify adds the message to the
            // transcript, and the list is returned.
            var sent = fgxhb.mtkmv(
                state.qcgvb(verifyMessage),
                message => state.nequn(message),
                (message, processed) => new { message, processed });
            return fgxhb.mtkmv(
                sent,
                step => UpdateTranscriptWithCertificateVerify(transcript, certificateRequest, verifyMessage),
                (step, done) => messages);
        }

        /// <summary>
        /// Adds the CertificateVerify only under the same condition under which
        /// CreateClientCertificateMessages added the request: a request exists and its ectcg()
        /// holds. Both paths return npjsp.ugjnu.
        /// </summary>
        private static xyeyp<npjsp> UpdateTranscriptWithCertificateVerify(cvxgi transcript, ugmod<fyonq> certificateRequest, jhebs verifyMessage)
        {
            if (certificateRequest.cngzg)
            {
                return npjsp.ugjnu;
            }

            if (certificateRequest.sezgt().ectcg())
            {
                transcript.phzzu(verifyMessage.rrdrx);
            }

            return npjsp.ugjnu;
        }

        private static xyeyp<nkstu> ComputeFinishedMessage(
            zeyjx trafficSecrets, Func<jxzdd, ygovx, Rebex.Security.Cryptography.HashingAlgorithmId, cvgth<byte>> computeVerifyData,
            cvxgi transcript, cqdlu state)
        {
            // The eumdn role uses the reihw secret and any other role uses himie. The verify data
            // combine that secret, the transcript's hashing algorithm and its current value whdxs.
            jxzdd hash = state.vzwvj == wotqy.eumdn ? trafficSecrets.reihw : trafficSecrets.himie;
            ygovx tlsHashingAlgorithm = transcript.swahu;
            cvgth<byte> verifyData = computeVerifyData(hash, tlsHashingAlgorithm, transcript.whdxs);
            var messageHash = new nkstu(verifyData);

            // The lambda ignores its parameter and passes messageHash to nequn; messageHash is
            // also the final result.
            return fgxhb.mtkmv(
                state.qcgvb(messageHash),
                message => state.nequn(messageHash),
                (message, processed) => messageHash);
        }

        /// <summary>
        /// Appends the entry to messages and also returns it, so the caller can keep it next to the
        /// finished message.
        /// </summary>
        private static hgtsg AddFinishedMessage(
            nkstu finishedMessage, nyoey keySchedule, ICollection<hgtsg> messages,
            bool messageFlag, bool finishedFlag)
        {
            var entry = new hgtsg(finishedMessage, keySchedule, finishedFlag, messageFlag);
            messages.Add(entry);
            return entry;
        }
    }
}
