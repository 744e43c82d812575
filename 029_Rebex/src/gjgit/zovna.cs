/*
 * Handles the server Finished message on the client side, as the error text names, in one chain of
 * ncavr.vqzvo and ncavr.jbxpg steps. Anonymous objects carry a flag, an outgoing message list, the
 * received rdnlr, a secret, the suite and certificate chains from step to step. The verify data is
 * checked first. The key schedule state nxvtp is then seeded, turned into a traffic secret and
 * later into a final secret, each step reading the value the step before it stored. Local and peer
 * chains are written into the shared tlsConnectionInfo. The result pairs the state from
 * vqdvs.lpaqm with the collected messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace gjgit {
    /// <summary>
    /// Passes sywxm.sijuj to its base and reads and writes inherited members such as nxvtp, uvjod,
    /// pdwjj and xndrc.
    /// </summary>
    internal class zovna : rcgbz {
        public zovna(xjgfq handshakeConnectionStateFactory, rcgbz previousState, kjmln handshakeSerializer, mkdof keyScheduleService, kyrkr clientVerifyFinishedDataService, xlzok certificateService, crzgm tlsConnectionInfo) : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, sywxm.sijuj) {
            // Rejects null for the services whose members this state calls directly.
            if (clientVerifyFinishedDataService == null) {
                throw new ArgumentNullException("clientVerifyFinishedDataService");
            }
            if (certificateService == null) {
                throw new ArgumentNullException("certificateService");
            }
            if (tlsConnectionInfo == null) {
                throw new ArgumentNullException("tlsConnectionInfo");
            }
            this.keyScheduleService = keyScheduleService;
            this.clientVerifyFinishedDataService = clientVerifyFinishedDataService;
            this.certificateService = certificateService;
            this.tlsConnectionInfo = tlsConnectionInfo;
        }

        protected override ovpwz<ojljc> mqxbd(bwcie serverFinished) {
            // flag takes builv()'s value and CheckServerFinished's unit result is dropped; flag
            // later goes to AddRequestedMessage, orhvy.yapmc and orhvy.rqxve.
            var checkedFinished = ncavr.vqzvo(this.builv(), _ => this.CheckServerFinished(serverFinished), (flag, unit) => new { flag });
            // This single List instance is filled in place by later steps and becomes the ojljc
            // message array at the end.
            var withMessages = ncavr.jbxpg(checkedFinished, x => new { x.flag, messages = new List<bccoh>() });
            var afterServerMessage = ncavr.vqzvo(withMessages, _ => this.xgjyi(serverFinished), (x, unit) => x);
            var withRequest = ncavr.vqzvo(afterServerMessage, _ => this.GetRequestExtension(), (x, requestInfo) => new { x.flag, x.messages, requestInfo });
            var afterRequested = ncavr.vqzvo(withRequest, x => this.AddRequestedMessage(x.messages, x.requestInfo, x.flag), (x, messages) => new { x.flag, x.messages });
            // Must run before DeriveTrafficSecret, because that step transforms the nxvtp value
            // stored here.
            var afterKeySchedule = ncavr.vqzvo(afterRequested, _ => this.AdvanceKeySchedule(), (x, unit) => x);
            var withReceived = ncavr.jbxpg(afterKeySchedule, x => new { x.flag, x.messages, received = this.ccpdm<rdnlr>() });
            // The korxh secret is read only after the key schedule has been advanced.
            var withSecret = ncavr.jbxpg(withReceived, x => new { x.flag, x.messages, x.received, secret = this.hbpcv(dnhiq.korxh).sqndw() });
            var afterTrafficSecret = ncavr.vqzvo(withSecret, _ => this.DeriveTrafficSecret(), (x, unit) => x);
            var withSuite = ncavr.jbxpg(afterTrafficSecret, x => new { x.flag, x.messages, x.received, x.secret, suite = this.xndrc.sqndw() });
            // The chains returned here are the input to StoreLocalChain further down.
            var withChains = ncavr.vqzvo(withSuite,
                x => orhvy.yapmc(x.received, fdcts<CertificateChain>.nxvvz, x.secret, x.flag, x.messages, this.certificateService, x.suite, this, ncaxa.geswd, ncaxa.geswd, this.hzeqo),
                (x, chains) => new { x.flag, x.messages, x.secret, x.suite, chains });
            // The delegate wraps clientVerifyFinishedDataService.nhztn; the returned messages are
            // discarded, since x.messages is already the list being built.
            var afterClientFinished = ncavr.vqzvo(withChains,
                x => orhvy.rqxve(x.messages, x.flag, new Func<lrhpi, gwavo, HashingAlgorithmId, fdcts<byte>>(this.clientVerifyFinishedDataService.nhztn), x.secret, true, x.suite, this),
                (x, messages) => x);
            var afterLocalChain = ncavr.vqzvo(afterClientFinished, x => this.StoreLocalChain(x.chains), (x, unit) => x);
            var afterFinalSecret = ncavr.vqzvo(afterLocalChain, _ => this.DeriveFinalSecret(), (x, unit) => x);
            var afterPeerChains = ncavr.vqzvo(afterFinalSecret, _ => this.StorePeerChains(), (x, unit) => x);
            // sqmgf's result is ignored and the accumulated values pass through unchanged.
            var afterFlush = ncavr.vqzvo(afterPeerChains, _ => this.sqmgf(), (x, flushed) => x);
            var withResult = ncavr.jbxpg(afterFlush, x => new { x.messages, result = this.vqdvs.lpaqm(this, sywxm.smcin, this.yqpwg) });
            // ToArray copies the list as it stands after every earlier step.
            return ncavr.jbxpg(withResult, x => new ojljc(x.result, x.messages.ToArray()));
        }

        private ovpwz<mnrgb> StoreLocalChain(ixpql<CertificateChain> chain) {
            // When gulrm is set there is no chain to record and connection info is left untouched.
            if (chain.gulrm) {
                return global::mnrgb.npvfy;
            }
            CertificateChain certificateChain = chain.sqndw();
            this.uvjod = certificateChain.wrpgu();
            crzgm connectionInfo = this.tlsConnectionInfo;
            ixpql<CertificateChain> localChains = uxgxp.swrwe<CertificateChain, CertificateChain>(this.uvjod, (CertificateChain c) => c.wrpgu());
            ixpql<xtdyj> previous = this.tlsConnectionInfo.pylpy;
            // Replaces pylpy with a new xtdyj whose first part is the local chain and whose second
            // part is the previous value's wwzqu.
            connectionInfo.pylpy = new xtdyj(localChains, uxgxp.vcpms<CertificateChain>(uxgxp.swrwe<xtdyj, ixpql<CertificateChain>>(previous, (xtdyj t) => t.wwzqu)));
            return global::mnrgb.npvfy;
        }

        private ovpwz<mnrgb> DeriveFinalSecret() {
            // Transforms the traffic secret stored by DeriveTrafficSecret, so calling this earlier
            // would feed zseps a different input.
            this.nxvtp = uxgxp.jxshj<htzma, ydsum, htzma>(this.nxvtp, new Func<htzma, ixpql<ydsum>>(this.GetSuiteForFinalSecret), new Func<htzma, ydsum, htzma>(this.ComputeFinalSecret));
            return global::mnrgb.npvfy;
        }

        private ovpwz<mnrgb> StorePeerChains() {
            // If pdwjj.szlgi holds, the peer chains are not rebuilt and pylpy keeps its current
            // value.
            if (this.pdwjj.szlgi) {
                return global::mnrgb.npvfy;
            }
            // Gathers the kdcab.wwzqu chain of each gmjmg entry.
            ixpql<CertificateChain> peerChains = uxgxp.jxshj<mvuxu, CertificateChain, CertificateChain>(this.gmjmg, (mvuxu m) => m.kdcab.wwzqu, (mvuxu m, CertificateChain c) => c);
            this.pdwjj = uxgxp.swrwe<CertificateChain, CertificateChain>(peerChains, (CertificateChain c) => c.wrpgu());
            crzgm connectionInfo = this.tlsConnectionInfo;
            ixpql<CertificateChain> previous = uxgxp.vcpms<CertificateChain>(uxgxp.swrwe<xtdyj, ixpql<CertificateChain>>(this.tlsConnectionInfo.pylpy, (xtdyj t) => t.dgogk));
            // Keeps the previous value's dgogk as the first part and puts the peer chains in the
            // second.
            connectionInfo.pylpy = new xtdyj(previous, uxgxp.swrwe<CertificateChain, CertificateChain>(this.pdwjj, (CertificateChain c) => c.wrpgu()));
            return global::mnrgb.npvfy;
        }

        private ovpwz<mnrgb> AdvanceKeySchedule() {
            // Seeds nxvtp from the glfqn secret, replacing whatever value it held.
            htzma secret = this.hbpcv(dnhiq.glfqn).sqndw();
            this.nxvtp = this.keyScheduleService.tewqc(secret);
            return global::mnrgb.npvfy;
        }

        private ovpwz<mnrgb> CheckServerFinished(bwcie serverFinished) {
            fdcts<byte> verifyData = serverFinished.yxqvz;
            ydsum suite = this.xndrc.sqndw();
            gwavo hashKey = suite.acqpa;
            // Uses the same glfqn secret that AdvanceKeySchedule later feeds to tewqc.
            htzma secret = this.phmxi(dnhiq.glfqn).sqndw();
            // On a mismatch this returns the result of tuhax.ssqoe carrying the message below
            // instead of mnrgb.npvfy.
            if (!this.clientVerifyFinishedDataService.ggypf(secret.euqyz.ilyjp, hashKey, verifyData, suite.odawr)) {
                return tuhax.ssqoe("ClientWaitForFinishedState/checkServerFinished - " + BadVerifyDataMessage);
            }
            return global::mnrgb.npvfy;
        }

        private ovpwz<mnrgb> DeriveTrafficSecret() {
            this.nxvtp = uxgxp.jxshj<htzma, ydsum, htzma>(this.nxvtp, new Func<htzma, ixpql<ydsum>>(this.GetSuiteForTrafficSecret), new Func<htzma, ydsum, htzma>(this.ComputeTrafficSecret));
            return global::mnrgb.npvfy;
        }

        private ovpwz<List<bccoh>> AddRequestedMessage(List<bccoh> messages, vmttf requestInfo, bool flag) {
            htzma secret = this.hbpcv(dnhiq.zigox).sqndw();
            // Without the request the zigox secret is not handed on, so nyzpg()'s result is
            // disposed here and the list comes back unchanged.
            if (!requestInfo.dvbqg) {
                secret.nyzpg().Dispose();
                return messages;
            }
            wowzc message = new wowzc();
            // The message is added before fgecp runs, so the list already holds it whatever that
            // call returns.
            bccoh item = new bccoh(message, secret, true, flag);
            messages.Add(item);
            return ncavr.vqzvo<cozgd, cozgd, List<bccoh>>(this.fgecp(message), (cozgd _) => this.xgjyi(_), (cozgd unused, cozgd unused2) => messages);
        }

        private ovpwz<vmttf> GetRequestExtension() {
            ixpql<utcqa> requests = this.ccpdm<utcqa>();
            // SingleOrDefault throws if more than one ftmma extension is present and gives null
            // when none is.
            skkvl extension = requests.sqndw().zxtvg(dvrvz.ftmma).SingleOrDefault<skkvl>();
            // An absent extension yields default(vmttf).
            vmttf result = extension != null ? extension.updbg<vmttf>() : default(vmttf);
            return result;
        }

        /// <summary>
        /// The secret argument is ignored; the suite comes from xndrc alone.
        /// </summary>
        private ixpql<ydsum> GetSuiteForFinalSecret(htzma _) {
            return this.xndrc;
        }

        private htzma ComputeFinalSecret(htzma _, ydsum suite) {
            return this.keyScheduleService.zseps(_, suite);
        }

        private ixpql<ydsum> GetSuiteForTrafficSecret(htzma _) {
            return this.xndrc;
        }

        /// <summary>
        /// Derives the next value from the seeded secret using the suite from xndrc.
        /// </summary>
        private htzma ComputeTrafficSecret(htzma _, ydsum suite) {
            return this.keyScheduleService.nrqqy(_, suite);
        }

        private readonly mkdof keyScheduleService;

        private readonly kyrkr clientVerifyFinishedDataService;

        private readonly xlzok certificateService;

        private readonly crzgm tlsConnectionInfo;

        /// <summary>
        /// Appended after the state and method prefix in CheckServerFinished's failure text.
        /// </summary>
        private const string BadVerifyDataMessage = "Bad server FinishedMessage.VerifyData.";
    }
}
