/*
 * Handles a received Finished message in a state created with dkrhg.vcuqn. mczpn first advances
 * the key schedule with keyScheduleService.cjpnf. It then checks the verify data, passes the
 * message to nequn and folds the transcript into the key schedule with wggcb. Finally it records
 * the peer's certificate chain and builds the next state with fenronix.uhjcx and dkrhg.ydtwe. The
 * current key schedule lives in the inherited hdfpj field, and both AdvanceKeySchedule and
 * UpdateKeyScheduleWithTranscript overwrite it.
 */
using System;

namespace axqwa
{
    internal class ClientWaitForFinishedState : cqdlu
    {
        public const string BadVerifyDataMessage = "Bad client FinishedMessage.VerifyData.";
        private readonly sjocy verifyFinishedDataService;
        private readonly muvps keyScheduleService;
        private readonly olylt tlsConnectionInfo;

        /// <summary>
        /// Each of the three services is required; a null one throws ArgumentNullException before
        /// any field is set.
        /// </summary>
        public ClientWaitForFinishedState(qupkv p0, xjpsk p1, cqdlu p2, sjocy serverVerifyFinishedDataService, muvps keyScheduleService, olylt tlsConnectionInfo)
            : base(p0, p1, p2, dkrhg.vcuqn)
        {
            if (serverVerifyFinishedDataService == null)
            {
                throw new ArgumentNullException(nameof(serverVerifyFinishedDataService));
            }

            if (keyScheduleService == null)
            {
                throw new ArgumentNullException(nameof(keyScheduleService));
            }

            if (tlsConnectionInfo == null)
            {
                throw new ArgumentNullException(nameof(tlsConnectionInfo));
            }

            verifyFinishedDataService = serverVerifyFinishedDataService;
            this.keyScheduleService = keyScheduleService;
            this.tlsConnectionInfo = tlsConnectionInfo;
        }

        /// <summary>
        /// The verify-data check reads the Handshake key schedule through upoof rather than the
        /// hdfpj value just advanced. wggcb is applied only after the message has gone through
        /// nequn.
        /// </summary>
        protected override xyeyp<jugcv> mczpn(nkstu finishedMessage)
        {
            var verified = fgxhb.mtkmv(
                AdvanceKeySchedule(),
                keySchedule => CheckClientFinished(finishedMessage),
                (keySchedule, check) => new { keySchedule, check });
            var processed = fgxhb.mtkmv(
                verified,
                state => nequn(finishedMessage),
                (state, message) => new { state, message });
            var updated = fgxhb.mtkmv(
                processed,
                state => UpdateKeyScheduleWithTranscript(),
                (state, keySchedule) => new { state, keySchedule });
            var withCertificate = fgxhb.mtkmv(
                updated,
                state => UpdateClientCertificate(),
                (state, stored) => new { state, stored });
            var withNextState = fgxhb.kfhxo(
                withCertificate,
                state => new { state, nextState = fenronix.uhjcx(this, dkrhg.ydtwe, vklxa) });
            return fgxhb.kfhxo(withNextState, state => new jugcv(state.nextState));
        }

        private xyeyp<npjsp> UpdateClientCertificate()
        {
            // Walks from the stored mcnao message, looked up by bcrsz.zqarp, through detgy, nszdm
            // and axdwz.sgomd.jwuqf, with each qvzxv step taking the previous optional value.
            ugmod<mcnao> certificateMessage = qvzxv.efira(mtipi<mcnao>(bcrsz.zqarp), message => message.detgy);
            ugmod<oxeqe> certificateEntry = qvzxv.skbne(certificateMessage, message => message.nszdm);
            ugmod<Rebex.Security.Certificates.CertificateChain> chain = qvzxv.skbne(certificateEntry, entry => entry.axdwz.sgomd.jwuqf);
            woffs certificates = qvzxv.xbhvk(chain, c => new woffs(c.azmus(), ugmod<Rebex.Security.Certificates.CertificateChain>.jjkjs))
                .aargv(woffs.lybqe);

            // Only when a chain was found are pxyre and tlsConnectionInfo.dsuze replaced, and the
            // new dsuze keeps the old dmpyw part. Without a chain both fields stay unchanged and
            // the method still succeeds.
            if (certificates.jwuqf.kagvq)
            {
                Rebex.Security.Certificates.CertificateChain cert = certificates.jwuqf.sezgt();
                pxyre = cert.azmus();
                tlsConnectionInfo.dsuze = new woffs(cert.azmus(), qvzxv.mwzsl(qvzxv.xbhvk(tlsConnectionInfo.dsuze, info => info.dmpyw)));
            }

            return npjsp.ugjnu;
        }

        /// <summary>
        /// hdfpj must already hold a key schedule, since sezgt() is called on it; the advanced
        /// schedule replaces it and is also returned.
        /// </summary>
        private xyeyp<nyoey> AdvanceKeySchedule()
        {
            nyoey n = keyScheduleService.cjpnf(hdfpj.sezgt());
            hdfpj = n;
            return n;
        }

        /// <summary>
        /// Uses the ytsfo.reihw secret, the transcript's hashing algorithm and its current whdxs
        /// value. A false result from rpejf fails through mkwdn.iwicf with BadVerifyDataMessage.
        /// </summary>
        private xyeyp<npjsp> CheckClientFinished(nkstu finishedMessage)
        {
            cvgth<byte> verifyData = finishedMessage.szrfy;
            cvxgi n = oghbm.sezgt();
            ygovx hashingAlgorithm = n.swahu;
            nyoey keySchedule = upoof(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType.Handshake).sezgt();
            if (!verifyFinishedDataService.rpejf(keySchedule.ytsfo.reihw, hashingAlgorithm, verifyData, n.whdxs))
            {
                return mkwdn.iwicf("ClientWaitForFinishedState/checkClientFinished - " + BadVerifyDataMessage);
            }

            return npjsp.ugjnu;
        }

        /// <summary>
        /// Combines hdfpj with oghbm through wggcb and stores the result back into hdfpj.
        /// GetTranscript ignores its argument and returns oghbm as it is.
        /// </summary>
        private xyeyp<nyoey> UpdateKeyScheduleWithTranscript()
        {
            hdfpj = qvzxv.mtywo<nyoey, cvxgi, nyoey>(hdfpj, GetTranscript, ApplyTranscript);
            return hdfpj.sezgt();
        }

        private ugmod<cvxgi> GetTranscript(nyoey keySchedule)
        {
            return oghbm;
        }

        private nyoey ApplyTranscript(nyoey keySchedule, cvxgi transcript)
        {
            return keyScheduleService.wggcb(keySchedule, transcript);
        }
    }
}
