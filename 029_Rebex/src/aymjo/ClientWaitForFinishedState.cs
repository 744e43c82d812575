/*
 * Server-side state that handles an incoming message carrying the client's verify data. It checks
 * that data against the handshake key schedule and steps the shared key schedule kept in the base
 * class's kuwsk. It then records any client certificate chain and builds the next state. The
 * handler composes the private steps in a fixed order through avqik helpers, and each step returns
 * a gtekp result rather than throwing.
 */
namespace aymjo
{
    using System;

    internal class ClientWaitForFinishedState : zrhjr
    {
        public const string BadClientFinishedVerifyDataMessage = "Bad client FinishedMessage.VerifyData.";

        private readonly fiqep serverVerifyFinishedDataService;

        private readonly yxdyj keyScheduleService;

        private readonly nvwxz tlsConnectionInfo;

        /// <summary>
        /// Each of the three services must be non-null and throws ArgumentNullException otherwise.
        /// fbthq.wfkwv is passed to the base constructor along with the other arguments.
        /// </summary>
        public ClientWaitForFinishedState(shgcv context, lshyp settings, zrhjr previousState, fiqep serverVerifyFinishedDataService, yxdyj keyScheduleService, nvwxz tlsConnectionInfo) : base(context, settings, previousState, fbthq.wfkwv)
        {
            if (serverVerifyFinishedDataService == null)
            {
                throw new ArgumentNullException("serverVerifyFinishedDataService");
            }

            if (keyScheduleService == null)
            {
                throw new ArgumentNullException("keyScheduleService");
            }

            if (tlsConnectionInfo == null)
            {
                throw new ArgumentNullException("tlsConnectionInfo");
            }

            this.serverVerifyFinishedDataService = serverVerifyFinishedDataService;
            this.keyScheduleService = keyScheduleService;
            this.tlsConnectionInfo = tlsConnectionInfo;
        }

        /// <summary>
        /// Runs AdvanceKeySchedule, CheckClientFinished, lcbxp, UpdateKeySchedule and
        /// StoreClientCertificate in that order, pairing each step's value with the previous one.
        /// It then asks ndbzy.emyde for the state identified by fbthq.dgics and returns its ccdyj
        /// wrapped in jdgku.
        /// </summary>
        protected override gtekp<jdgku> txojr(ooict message)
        {
            return avqik.lhrkr(
                avqik.lhrkr(
                    avqik.mizzn(
                        avqik.mizzn(
                            avqik.mizzn(
                                avqik.mizzn(
                                    this.AdvanceKeySchedule(),
                                    new hbcjq<limsc, gtekp<msouq>>(r => this.CheckClientFinished(message)),
                                    (limsc x, msouq y) => new cyzij<limsc, msouq>(x, y)),
                                new hbcjq<cyzij<limsc, msouq>, gtekp<devum>>(r => this.lcbxp(message)),
                                (cyzij<limsc, msouq> x, devum y) => new vaoca<cyzij<limsc, msouq>, devum>(x, y)),
                            new hbcjq<vaoca<cyzij<limsc, msouq>, devum>, gtekp<limsc>>(r => this.UpdateKeySchedule()),
                            (vaoca<cyzij<limsc, msouq>, devum> x, limsc y) => new bhbot<vaoca<cyzij<limsc, msouq>, devum>, limsc>(x, y)),
                        new hbcjq<bhbot<vaoca<cyzij<limsc, msouq>, devum>, limsc>, gtekp<msouq>>(r => this.StoreClientCertificate()),
                        (bhbot<vaoca<cyzij<limsc, msouq>, devum>, limsc> x, msouq y) => new btxth<bhbot<vaoca<cyzij<limsc, msouq>, devum>, limsc>, msouq>(x, y)),
                    new hbcjq<btxth<bhbot<vaoca<cyzij<limsc, msouq>, devum>, limsc>, msouq>, elrhk<btxth<bhbot<vaoca<cyzij<limsc, msouq>, devum>, limsc>, msouq>, wlwpi>>(
                        r => new elrhk<btxth<bhbot<vaoca<cyzij<limsc, msouq>, devum>, limsc>, msouq>, wlwpi>(r, this.ndbzy.emyde(this, fbthq.dgics, this.qslxc)))),
                new hbcjq<elrhk<btxth<bhbot<vaoca<cyzij<limsc, msouq>, devum>, limsc>, msouq>, wlwpi>, jdgku>(r => new jdgku(r.ccdyj)));
        }

        /// <summary>
        /// Walks the received messages of kind lfflc.yeozf down to their certificate chains. If
        /// hpoho plus jplzw yields a chain, that chain's hpwxz value goes into both krgku and a new
        /// saddx on tlsConnectionInfo.rwqkd, keeping rwqkd's existing fhcfj part. With no chain,
        /// nothing is written and the step still succeeds.
        /// </summary>
        private gtekp<msouq> StoreClientCertificate()
        {
            var certificateMessages = fmope.vpiuo<eqkby>(this.yyqco<eqkby>(lfflc.yeozf), x => x.klqnx);
            var certificateEntries = fmope.oynzo<eqkby, nxksg>(certificateMessages, x => x.nqfsv);
            var chains = fmope.oynzo<nxksg, Rebex.Security.Certificates.CertificateChain>(certificateEntries, x => x.pgupk.eouhb.zmaib);
            var info = fmope.hpoho<Rebex.Security.Certificates.CertificateChain, saddx>(chains, x => new saddx(x.hpwxz(), ttjij<Rebex.Security.Certificates.CertificateChain>.easth)).jplzw(saddx.qgmpq);

            if (info.zmaib.ezhvx)
            {
                var chain = info.zmaib.fnnqs();

                this.krgku = chain.hpwxz();
                this.tlsConnectionInfo.rwqkd = new saddx(chain.hpwxz(), fmope.ebvgf<Rebex.Security.Certificates.CertificateChain>(fmope.hpoho<saddx, ttjij<Rebex.Security.Certificates.CertificateChain>>(this.tlsConnectionInfo.rwqkd, x => x.fhcfj)));
            }

            return msouq.tbccl;
        }

        /// <summary>
        /// Unwraps the current kuwsk schedule, derives the next one through xzjhr, and stores it
        /// before returning it. Later steps therefore see the advanced schedule.
        /// </summary>
        private gtekp<limsc> AdvanceKeySchedule()
        {
            var current = this.kuwsk.fnnqs();
            var next = this.keyScheduleService.xzjhr(current);

            this.kuwsk = next;

            return next;
        }

        /// <summary>
        /// verifyData comes from the message's getim. The check uses the handshake schedule's
        /// umuze.bdckf, the hash quybv and tbjsh from the iehxl schedule.
        /// </summary>
        private gtekp<msouq> CheckClientFinished(ooict message)
        {
            var verifyData = message.getim;
            var keySchedule = this.iehxl.fnnqs();
            var hash = keySchedule.quybv;
            var handshakeSchedule = this.jgaza(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType.Handshake).fnnqs();

            // A false result from icdmd makes this step return a failure result instead of
            // throwing.
            if (this.serverVerifyFinishedDataService.icdmd(handshakeSchedule.umuze.bdckf, hash, verifyData, keySchedule.tbjsh))
            {
                return msouq.tbccl;
            }

            return begnh.ktjqu("ClientWaitForFinishedState/checkClientFinished - Bad client FinishedMessage.VerifyData.");
        }

        /// <summary>
        /// Feeds the stored kuwsk and the value from iehxl into portd via xquba, stores the outcome
        /// back in kuwsk, and returns its unwrapped value.
        /// </summary>
        private gtekp<limsc> UpdateKeySchedule()
        {
            this.kuwsk = fmope.xquba<limsc, vbwhg, limsc>(this.kuwsk, new hexgv<limsc, ttjij<vbwhg>>(x => this.iehxl), (limsc x, vbwhg y) => this.keyScheduleService.portd(x, y));

            return this.kuwsk.fnnqs();
        }
    }
}
