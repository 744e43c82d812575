/*
 * Handles the client's Finished message for one handshake state, as a chain of steps joined with
 * ncavr.vqzvo and ncavr.jbxpg. The chain runs in this order: GetCurrentTraffic advances nxvtp
 * through keyScheduleService.xchsl, CheckClientFinished validates the verify data, xgjyi reads the
 * message, GetUpdatedTraffic folds the transcript xndrc into nxvtp, and UpdateCertificateStatus
 * records the server chain in uvjod and tlsConnectionInfo. The last step builds the next state
 * from sywxm.jgjgk. nxvtp is shared mutable state, so the updated traffic builds on the value that
 * GetCurrentTraffic stored.
 */
using System;
using Rebex.Security.Certificates;

namespace gjgit
{
    internal class ClientWaitForFinishedState : rcgbz
    {
        /// <summary>
        /// The same text, prefixed with the state and method name, is the failure message that
        /// CheckClientFinished returns.
        /// </summary>
        public const string BadClientFinishedMessage = "Bad client FinishedMessage.VerifyData.";

        private readonly tsicp serverVerifyFinishedDataService;
        private readonly mkdof keyScheduleService;
        private readonly crzgm tlsConnectionInfo;

        /// <summary>
        /// Passes sywxm.ffagc to the base state. Each of the three services is null-checked here,
        /// so the methods below use them without further checks.
        /// </summary>
        public ClientWaitForFinishedState(xjgfq handshakeConnectionStateFactory, kjmln messageSerializer, rcgbz previousState, tsicp serverVerifyFinishedDataService, mkdof keyScheduleService, crzgm tlsConnectionInfo)
            : base(handshakeConnectionStateFactory, messageSerializer, previousState, sywxm.ffagc)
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

        protected override ovpwz<ojljc> mqxbd(bwcie p0)
        {
            // Copied into a local so the lambdas below capture the same buffer for both the check
            // and the read.
            bwcie buffer = p0;

            ovpwz<htzma> currentTraffic = GetCurrentTraffic();

            // Each vqzvo call takes the previous result, a step returning an ovpwz, and a combiner
            // that pairs the earlier value with the step's output, so the type grows one layer per
            // step.
            ovpwz<global::aycht<htzma, mnrgb>> finishedChecked = ncavr.vqzvo<htzma, mnrgb, global::aycht<htzma, mnrgb>>(
                currentTraffic,
                traffic => CheckClientFinished(buffer),
                (traffic, unit) => new global::aycht<htzma, mnrgb>(traffic, unit));

            ovpwz<global::ajpfd<global::aycht<htzma, mnrgb>, cozgd>> finishedReceived = ncavr.vqzvo<global::aycht<htzma, mnrgb>, cozgd, global::ajpfd<global::aycht<htzma, mnrgb>, cozgd>>(
                finishedChecked,
                previous => xgjyi(buffer),
                (previous, message) => new global::ajpfd<global::aycht<htzma, mnrgb>, cozgd>(previous, message));

            ovpwz<global::cvtrc<global::ajpfd<global::aycht<htzma, mnrgb>, cozgd>, htzma>> trafficUpdated = ncavr.vqzvo<global::ajpfd<global::aycht<htzma, mnrgb>, cozgd>, htzma, global::cvtrc<global::ajpfd<global::aycht<htzma, mnrgb>, cozgd>, htzma>>(
                finishedReceived,
                previous => GetUpdatedTraffic(),
                (previous, traffic) => new global::cvtrc<global::ajpfd<global::aycht<htzma, mnrgb>, cozgd>, htzma>(previous, traffic));

            ovpwz<global::douzj<global::cvtrc<global::ajpfd<global::aycht<htzma, mnrgb>, cozgd>, htzma>, mnrgb>> statusUpdated = ncavr.vqzvo<global::cvtrc<global::ajpfd<global::aycht<htzma, mnrgb>, cozgd>, htzma>, mnrgb, global::douzj<global::cvtrc<global::ajpfd<global::aycht<htzma, mnrgb>, cozgd>, htzma>, mnrgb>>(
                trafficUpdated,
                previous => UpdateCertificateStatus(),
                (previous, unit) => new global::douzj<global::cvtrc<global::ajpfd<global::aycht<htzma, mnrgb>, cozgd>, htzma>, mnrgb>(previous, unit));

            // jbxpg is used here and at the return because these lambdas return plain values, not
            // ovpwz. The state built here is the next handshake state, created from this state,
            // sywxm.jgjgk and yqpwg.
            ovpwz<global::xaxma<global::douzj<global::cvtrc<global::ajpfd<global::aycht<htzma, mnrgb>, cozgd>, htzma>, mnrgb>, wkjoq>> nextState = ncavr.jbxpg<global::douzj<global::cvtrc<global::ajpfd<global::aycht<htzma, mnrgb>, cozgd>, htzma>, mnrgb>, global::xaxma<global::douzj<global::cvtrc<global::ajpfd<global::aycht<htzma, mnrgb>, cozgd>, htzma>, mnrgb>, wkjoq>>(
                statusUpdated,
                previous => new global::xaxma<global::douzj<global::cvtrc<global::ajpfd<global::aycht<htzma, mnrgb>, cozgd>, htzma>, mnrgb>, wkjoq>(previous, vqdvs.lpaqm(this, sywxm.jgjgk, yqpwg)));

            return ncavr.jbxpg<global::xaxma<global::douzj<global::cvtrc<global::ajpfd<global::aycht<htzma, mnrgb>, cozgd>, htzma>, mnrgb>, wkjoq>, ojljc>(
                nextState,
                result => new ojljc(result.kowls));
        }

        /// <summary>
        /// Filters the ccpdm states by fjsgm and maps each one down to its fxicz.kdcab.dgogk chain.
        /// It then reduces the resulting statuses with bvimr, falling back to xtdyj.jqnix. The
        /// method returns mnrgb.npvfy whether or not a chain was found.
        /// </summary>
        private ovpwz<mnrgb> UpdateCertificateStatus()
        {
            ixpql<pmoks> states = this.ccpdm<pmoks>();
            ixpql<pmoks> verifiedStates = uxgxp.snigb<pmoks>(states, state => state.fjsgm);
            ixpql<uaucr> certificateStatuses = uxgxp.omqpv<pmoks, uaucr>(verifiedStates, state => state.bwmdb);
            ixpql<CertificateChain> chains = uxgxp.omqpv<uaucr, CertificateChain>(certificateStatuses, status => status.fxicz.kdcab.dgogk);
            ixpql<xtdyj> serverStatuses = uxgxp.swrwe<CertificateChain, xtdyj>(chains, chain => new xtdyj((ixpql<CertificateChain>)chain.wrpgu(), ixpql<CertificateChain>.agsyy));

            xtdyj serverStatus = serverStatuses.bvimr(xtdyj.jqnix);
            ixpql<CertificateChain> serverChain = serverStatus.dgogk;
            // Only when szlgi holds is a chain stored. In that case uvjod gets the chain, and
            // pylpy is replaced by a status combining that chain with the previous statuses' wwzqu
            // values.
            if (serverChain.szlgi)
            {
                CertificateChain chain = serverStatus.dgogk.sqndw();
                uvjod = (ixpql<CertificateChain>)chain.wrpgu();
                crzgm connectionInfo = tlsConnectionInfo;
                ixpql<CertificateChain> certificateChain = (ixpql<CertificateChain>)chain.wrpgu();
                ixpql<xtdyj> previousStatus = tlsConnectionInfo.pylpy;
                connectionInfo.pylpy = (ixpql<xtdyj>)new xtdyj(certificateChain, uxgxp.vcpms<CertificateChain>(uxgxp.swrwe<xtdyj, ixpql<CertificateChain>>(previousStatus, status => status.wwzqu)));
            }

            return (ovpwz<mnrgb>)mnrgb.npvfy;
        }

        /// <summary>
        /// Reads nxvtp, passes it through xchsl, and writes the result back before returning it.
        /// Later steps therefore see the advanced value.
        /// </summary>
        private ovpwz<htzma> GetCurrentTraffic()
        {
            ixpql<htzma> traffic = nxvtp;
            htzma current = traffic.sqndw();
            htzma updated = keyScheduleService.xchsl(current);
            nxvtp = (ixpql<htzma>)updated;
            return (ovpwz<htzma>)updated;
        }

        /// <summary>
        /// The check uses the traffic secret from phmxi(dnhiq.korxh) together with the transcript's
        /// acqpa hash and odawr. If wzesw rejects the verify data, a tuhax failure is returned in
        /// place of mnrgb.npvfy.
        /// </summary>
        private ovpwz<mnrgb> CheckClientFinished(bwcie buffer)
        {
            fdcts<byte> verifyData = buffer.yxqvz;
            ydsum transcript = xndrc.sqndw();
            gwavo transcriptHash = transcript.acqpa;
            htzma trafficSecret = phmxi(dnhiq.korxh).sqndw();

            if (!serverVerifyFinishedDataService.wzesw((lrhpi)trafficSecret.euqyz.jiyns, transcriptHash, verifyData, transcript.odawr))
            {
                return (ovpwz<mnrgb>)tuhax.ssqoe("ClientWaitForFinishedState/checkClientFinished - Bad client FinishedMessage.VerifyData.");
            }

            return (ovpwz<mnrgb>)mnrgb.npvfy;
        }

        /// <summary>
        /// Uses jxshj to combine nxvtp with the transcript through the two helpers below. It stores
        /// the result in nxvtp and returns its sqndw value.
        /// </summary>
        private ovpwz<htzma> GetUpdatedTraffic()
        {
            ixpql<htzma> updated = uxgxp.jxshj<htzma, ydsum, htzma>(nxvtp, new Func<htzma, ixpql<ydsum>>(GetTranscript), new Func<htzma, ydsum, htzma>(AccumulateTranscript));
            nxvtp = updated;
            ixpql<htzma> traffic = nxvtp;
            return (ovpwz<htzma>)traffic.sqndw();
        }

        /// <summary>
        /// Ignores its argument and always supplies the current xndrc.
        /// </summary>
        private ixpql<ydsum> GetTranscript(htzma traffic)
        {
            return xndrc;
        }

        /// <summary>
        /// Delegates each combination of traffic and transcript to the key schedule's zseps.
        /// </summary>
        private htzma AccumulateTranscript(htzma traffic, ydsum message)
        {
            return keyScheduleService.zseps(traffic, message);
        }
    }
}
