/*
 * Handles a received Finished message during a TLS 1.3 handshake. asftj checks the message's
 * verify data against the handshake secret and passes the message to the inherited nller. It then
 * mixes the transcript into the key schedule and records any certificate found in the nqscu.lssxn
 * message. Finally it builds the next state. All steps are chained in a fixed order through gacax
 * and share the inherited kehoy and tlmcf values.
 */
namespace przdo
{
    using Rebex.Net.Tls13.CryptoServices.KeySchedule;
    using System;
    using Rebex;

    internal class kfawq : fgnsf
    {
        public const string ktyko = "Bad client FinishedMessage.VerifyData.";

        private readonly chklg finishedVerifier;
        private readonly xptjq keySchedule;
        private readonly pfjpa certificateState;

        /// <summary>
        /// A null verifier, schedule or state throws ArgumentNullException at construction, so the
        /// step methods never test these fields for null.
        /// </summary>
        public kfawq(szwyn session, vykiv options, fgnsf previousState, chklg verifier, xptjq schedule, pfjpa state)
            : base(session, options, previousState, zmjuz.aelha)
        {
            finishedVerifier = verifier ?? throw new ArgumentNullException(gp.he(37106));
            keySchedule = schedule ?? throw new ArgumentNullException(gp.he(37700));
            certificateState = state ?? throw new ArgumentNullException(gp.he(36925));
        }

        /// <summary>
        /// Runs, in order: AdvanceKeySchedule, VerifyClientFinished, nller(finished),
        /// UpdateKeySchedule and StoreClientCertificate. Each lambda ignores its input, and the
        /// growing tuples only carry earlier results along. The verify step runs before nller is
        /// given the message, while UpdateKeySchedule runs after it, so the two read tlmcf at
        /// different points in the chain.
        /// </summary>
        protected override nhffi<qpxjr> asftj(pwzuk finished)
        {
            var verified = gacax.grunm<yhxoa, euinp, uogzm<yhxoa, euinp>>(
                AdvanceKeySchedule(),
                _ => VerifyClientFinished(finished),
                (a, b) => new uogzm<yhxoa, euinp>(a, b));

            var hashed = gacax.grunm<uogzm<yhxoa, euinp>, hrwgf, jzixc<uogzm<yhxoa, euinp>, hrwgf>>(
                verified,
                _ => nller(finished),
                (a, b) => new jzixc<uogzm<yhxoa, euinp>, hrwgf>(a, b));

            var scheduled = gacax.grunm<jzixc<uogzm<yhxoa, euinp>, hrwgf>, yhxoa, iizlp<jzixc<uogzm<yhxoa, euinp>, hrwgf>, yhxoa>>(
                hashed,
                _ => UpdateKeySchedule(),
                (a, b) => new iizlp<jzixc<uogzm<yhxoa, euinp>, hrwgf>, yhxoa>(a, b));

            var stored = gacax.grunm<iizlp<jzixc<uogzm<yhxoa, euinp>, hrwgf>, yhxoa>, euinp, geqpz<iizlp<jzixc<uogzm<yhxoa, euinp>, hrwgf>, yhxoa>, euinp>>(
                scheduled,
                _ => StoreClientCertificate(),
                (a, b) => new geqpz<iizlp<jzixc<uogzm<yhxoa, euinp>, hrwgf>, yhxoa>, euinp>(a, b));

            // The next state is built from this state with zmjuz.ozkdw and aqzep, and only its
            // ymjam value reaches the returned qpxjr.
            var next = gacax.eqsxm<geqpz<iizlp<jzixc<uogzm<yhxoa, euinp>, hrwgf>, yhxoa>, euinp>, bhrba<geqpz<iizlp<jzixc<uogzm<yhxoa, euinp>, hrwgf>, yhxoa>, euinp>, bttvl>>(
                stored,
                a => new bhrba<geqpz<iizlp<jzixc<uogzm<yhxoa, euinp>, hrwgf>, yhxoa>, euinp>, bttvl>(a, nkdmt.bohzh(this, zmjuz.ozkdw, aqzep)));

            return gacax.eqsxm<bhrba<geqpz<iizlp<jzixc<uogzm<yhxoa, euinp>, hrwgf>, yhxoa>, euinp>, bttvl>, qpxjr>(
                next,
                a => new qpxjr(a.ymjam));
        }

        private nhffi<euinp> StoreClientCertificate()
        {
            // Walks an optional chain from the stored message down to zwfhp.tvjny.ziypc. Each
            // stage maps only a present value, and vowcn supplies mwcgz.pndgi when no value comes
            // out.
            krgyz<mwcgz> received = rwzdf.tmeyh<oclel, mwcgz>(
                rwzdf.gbcxk<yhpve, oclel>(
                    rwzdf.gbcxk<djnym, yhpve>(
                        rwzdf.svjft<djnym>(this.fnghi<djnym>(nqscu.lssxn), a => a.geyes),
                        a => a.tgskd),
                    a => a.zwfhp.tvjny.ziypc),
                a => new mwcgz(a.iaqnv(), krgyz<oclel>.snfsr));

            mwcgz certificate = received.vowcn(mwcgz.pndgi);
            // When no certificate is present, the step still succeeds and leaves kmssq and
            // certificateState unchanged.
            if (certificate.ziypc.wopni)
            {
                oclel value = certificate.ziypc.zqxrh();
                kmssq = value.iaqnv();
                // Keeps the fxjhc part of any earlier gzsva. epkeb flattens the nested optional,
                // so that part stays absent if gzsva or its fxjhc was absent.
                certificateState.gzsva = new mwcgz(value.iaqnv(), rwzdf.epkeb<oclel>(rwzdf.tmeyh<mwcgz, krgyz<oclel>>(certificateState.gzsva, a => a.fxjhc)));
            }

            return euinp.rhdaw;
        }

        private nhffi<yhxoa> AdvanceKeySchedule()
        {
            // Replaces kehoy with the schedule nxage derives from it. kehoy must already hold a
            // value here, because zqxrh unwraps it.
            yhxoa current = kehoy.zqxrh();
            yhxoa next = keySchedule.nxage(current);
            kehoy = next;
            return next;
        }

        private nhffi<euinp> VerifyClientFinished(pwzuk finished)
        {
            ArrayView<byte> verifyData = finished.hovga;
            zwebt transcript = tlmcf.zqxrh();
            nimic context = transcript.nqcsk;
            // Uses the Handshake-type schedule's qxmhx secret, the same one CreateFinished in
            // zzxxe uses when gzzax is mwctj. The hash algorithm comes from transcript.nbokg.
            yhxoa handshakeKeys = ogvub(KeyScheduleType.Handshake).zqxrh();
            if (!finishedVerifier.rirrt((qrfuh)handshakeKeys.qtwau.qxmhx, context, verifyData, transcript.nbokg))
            {
                // A mismatch ends the chain with a wsiwv error, so no key schedule update or
                // certificate storage follows.
                return wsiwv.zpvaf(gp.he(33537));
            }

            return euinp.rhdaw;
        }

        private nhffi<yhxoa> UpdateKeySchedule()
        {
            // Combines the current kehoy with the transcript through szdcz, stores the result back
            // into kehoy and returns the unwrapped value.
            kehoy = rwzdf.kqrwo<yhxoa, zwebt, yhxoa>(kehoy, _ => tlmcf, (schedule, transcript) => keySchedule.szdcz(schedule, transcript));
            return kehoy.zqxrh();
        }
    }
}
