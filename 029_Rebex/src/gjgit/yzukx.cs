/*
 * Client-side handshake state that validates an incoming message p0 against the earlier zywmx and
 * gpuim messages, then picks the next state. fgiev builds a chain of steps through ncavr, where
 * each stage wraps the previous stage's result. The chain runs in this order: pair in earlier
 * messages, check the version, check early data, check the application protocol, then choose the
 * next state. The protocol check is the only step that writes to the shared connectionInfo.
 */
using System.Linq;

namespace gjgit
{
    internal class yzukx : rcgbz 
    {
        /// <summary>
        /// Receives the negotiated application protocol, but only after it passes the
        /// advertised-list check.
        /// </summary>
        private readonly crzgm connectionInfo;
        private const string SelectedIdentityNotZeroMessage = "ServerHello PresharedKeyExtension.SelectedIdentity is not 0, but server sends early_data extension.";
        private const string MissingPresharedKeyMessage = "Server sends EarlyDataIndication extension, but ServerHello does not contain PresharedKeyExtension.";
        private const string UnadvertisedProtocolMessage = "Server selected application protocol not advertised by the client in the ALPN extension.";

        /// <exception cref="System.ArgumentNullException"><paramref name="tlsConnectionInfo" /> is <see langword="null" /></exception>
        public yzukx(xjgfq handshakeConnectionStateFactory, rcgbz previousState, kjmln handshakeSerializer, crzgm tlsConnectionInfo) : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, sywxm.tbapu)
        {
            if (tlsConnectionInfo == null)
            {
                throw new System.ArgumentNullException("tlsConnectionInfo");
            }

            this.connectionInfo = tlsConnectionInfo;
        }

        protected override ovpwz<ojljc> fgiev(utcqa p0)
        {
            // Pairs the output of xgjyi(p0) with the most recent zywmx returned by gkiye, so later
            // steps can compare against it.
            var certificateSteps = ncavr.jbxpg(this.xgjyi(p0), certificates => new global::zpntw<cozgd, zywmx>(certificates, this.gkiye<zywmx>().Last()));
            var serverHelloSteps = ncavr.jbxpg(certificateSteps, step => new global::ptuui<global::zpntw<cozgd, zywmx>, gpuim>(step, this.gkiye<gpuim>().Last()));
            // ksyto compares the frrac of the paired earlier message with p0.frrac.
            var versionSteps = ncavr.vqzvo(
                serverHelloSteps,
                step => this.ksyto(step.qwkpa.ljlwq.frrac, p0.frrac),
                (step, result) => new global::facmo<global::ptuui<global::zpntw<cozgd, zywmx>, gpuim>, mnrgb>(step, result));
            // The early-data check reads the gpuim carried in the step, not the zywmx.
            var earlyDataSteps = ncavr.vqzvo(
                versionSteps,
                step => CheckPskEarlyData(p0, step.dmdet.ebhei),
                (step, result) => new global::bzwqn<global::facmo<global::ptuui<global::zpntw<cozgd, zywmx>, gpuim>, mnrgb>, mnrgb>(step, result));
            var protocolSteps = ncavr.vqzvo(
                earlyDataSteps,
                step => this.GetSelectedApplicationProtocol(p0, step.nfmhq.dmdet.qwkpa.ljlwq),
                (step, result) => new global::usrsg<global::bzwqn<global::facmo<global::ptuui<global::zpntw<cozgd, zywmx>, gpuim>, mnrgb>, mnrgb>, mnrgb>(step, result));
            // The next-state choice depends only on that same gpuim.
            var nextStateSteps = ncavr.jbxpg(
                protocolSteps,
                step => new global::czqie<global::usrsg<global::bzwqn<global::facmo<global::ptuui<global::zpntw<cozgd, zywmx>, gpuim>, mnrgb>, mnrgb>, mnrgb>, wkjoq>(step, this.GetNextState(step.adqcj.nfmhq.dmdet.ebhei)));
            return ncavr.jbxpg(nextStateSteps, step => new ojljc(step.lloqm));
        }

        private ovpwz<mnrgb> GetSelectedApplicationProtocol(utcqa p0, zywmx p1)
        {
            // If p0 lacks the fhgnq extension, nothing is recorded and the step succeeds.
            if (!p0.rmpev(dvrvz.fhgnq))
            {
                return mnrgb.npvfy;
            }

            // Single() throws if either message holds zero or several fhgnq entries.
            var selectedProtocol = p0.zxtvg(dvrvz.fhgnq).Single().updbg<ykgtb>().kzizw;
            var advertisedProtocols = p1.zxtvg(dvrvz.fhgnq).Single().updbg<ykgtb>().xuama;

            // Fails when the server's choice (kzizw) is missing from the list sent earlier
            // (xuama).
            if (!advertisedProtocols.mqeie(selectedProtocol))
            {
                return tuhax.vdlpv("ClientWaitForEncryptedExtensionsState/getSelectedApplicationProtocol - Server selected application protocol not advertised by the client in the ALPN extension.");
            }

            connectionInfo.xapjj = selectedProtocol;
            return mnrgb.npvfy;
        }

        private static ovpwz<mnrgb> CheckPskEarlyData(utcqa p0, gpuim p1)
        {
            // The PSK checks apply only when p0 carries the ftmma extension.
            if (!p0.rmpev(dvrvz.ftmma))
            {
                return mnrgb.npvfy;
            }
            
            // Failing here stops the fwuxa lookup below from running on a gpuim that
            // IsPresharedKeySelected reports as not selected.
            if (IsPresharedKeySelected(p1) == false)
            {
                return tuhax.vdlpv("ClientWaitForEncryptedExtensionsState/checkPskEarlyData - Server sends EarlyDataIndication extension, but ServerHello does not contain PresharedKeyExtension.");
            }

            // Early data is accepted only when roktl is exactly 0.
            if (p1.zxtvg(dvrvz.fwuxa).Single().updbg<aiwms>().roktl != 0)
            {
                return tuhax.vdlpv("ClientWaitForEncryptedExtensionsState/checkPskEarlyData - ServerHello PresharedKeyExtension.SelectedIdentity is not 0, but server sends early_data extension.");
            }

            return mnrgb.npvfy;
        }

        private wkjoq GetNextState(gpuim p0)
        {
            // If no preshared key was selected, the state goes to rmieq; otherwise it goes to
            // jtcmd.
            return vqdvs.lpaqm(this, (IsPresharedKeySelected(p0) == false) ? sywxm.rmieq : sywxm.jtcmd, yqpwg);
        }

        private static bool IsPresharedKeySelected(gpuim p0)
        {
            return p0.cgisd;
        }
    }
}
