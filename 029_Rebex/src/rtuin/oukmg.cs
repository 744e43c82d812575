/*
 * Runs a TLS handshake over a dataflow channel and exposes its outcome as a task that yields the
 * negotiated version. osvrp installs one completion holder in handshakeTask and then sends the
 * role-specific first message through the handshake message node. Incoming batches reach oqarg,
 * and processMessageAsync splits each message into a result path (processResultAsync) and a status
 * path (processStatusAsync). These paths share handshakeStatus, remainingMessages and
 * deferredResult, and they complete the holder either with a version or through failHandshake.
 * After completion, later messages only update the status and may arm a key update tied to a
 * record-limit signal.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;

using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Threading;

using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.Tls13;

namespace rtuin {
    internal class oukmg : vminw, pfpip, System.IDisposable {
        /// <summary>
        /// eiilj is thrown by eqtbz when it is read before osvrp has installed a holder; zrbxk,
        /// vuilb and onnqz build the failure text in failHandshake.
        /// </summary>
        public const string eiilj = "Handshake task is not available. Use method StartHandshakeAsync first!";
        public const string bmqhp = "Could not start handshake. Handshake dataflow node rejected initial message.";
        public const string zrbxk = "The handshake has timed out.";
        public const string vuilb = "Handshake failed due to: ";
        public const string onnqz = "Handshake failed for unknown reason.";
        private const string DefaultName = "DataflowHandshakeController";

        /// <summary>
        /// Shared slot for the single handshake holder: vkpsp reads the current holder, which is
        /// null until osvrp installs one, and gkyle is the task callers await.
        /// </summary>
        private readonly tgrsg<dxbir<slddj<Rebex.Net.TlsVersion>>> handshakeTask;
        private readonly System.Func<slddj<zldxg>, tkndg, System.Threading.Tasks.Task<int>> handshakeMessageNode;
        private string name;
        private readonly dbsmm dataFlowChannel;
        private volatile bool disposed;
        private volatile emvfm handshakeStatus;
        /// <summary>
        /// Countdown of messages still expected from the node. It is seeded lazily from
        /// node.ydmrq.nenuz and reset to null each time it reaches zero.
        /// </summary>
        private System.Nullable<int> remainingMessages;
        private readonly ecmyq endPointRole;
        private readonly gkjjk connectionInfo;
        /// <summary>
        /// When true, processStatusAsync still updates the status and the countdown but never calls
        /// node.qlecr or sends the follow-up hifom.yttlq signal.
        /// </summary>
        private readonly bool disableRecursiveAsyncCalls;
        /// <summary>
        /// Holds the first result that arrives while the channel state is zeewm and the status is
        /// igpik or oqqjg; only its error is used later, joined to a later failure.
        /// </summary>
        private mnnyq deferredResult;
        /// <summary>
        /// Source the key-update wait is currently armed for, so repeated messages carrying the
        /// same source do not re-arm it.
        /// </summary>
        private fiugf keyUpdateSource;
        private System.Threading.CancellationTokenSource keyUpdateCancellation;

        /// <summary>
        /// The getter falls back to DefaultName while no name has been set; the setter rejects null
        /// or empty values.
        /// </summary>
        public string oxfzz {
            get {
                this.mnrao();
                return this.name ?? oukmg.DefaultName;
            }
            set {
                this.mnrao();
                if (string.IsNullOrEmpty(value)) {
                    throw new System.ArgumentException("value");
                }
                this.name = value;
            }
        }
        /// <summary>
        /// Throws InvalidOperationException until osvrp has installed a holder; after that it
        /// returns the holder's task, which may still be running.
        /// </summary>
        public System.Threading.Tasks.Task eqtbz {
            get {
                this.mnrao();
                dxbir<slddj<Rebex.Net.TlsVersion>> current = this.handshakeTask.vkpsp;
                if (current == null) {
                    throw new System.InvalidOperationException(oukmg.eiilj);
                }
                return current.gkyle;
            }
        }
        /// <summary>
        /// All references are required, and endPointRole must differ from its enum default. The
        /// holder slot starts empty and the status starts at tfeoz.
        /// </summary>
        public oukmg(dbsmm tlsDataFlowChannel, System.Func<slddj<zldxg>, tkndg, System.Threading.Tasks.Task<int>> handshakeMessageNode, ecmyq endPointRole, gkjjk tlsConnectionInfo, bool disableRecursiveAsyncCalls = false) {
            if (tlsDataFlowChannel == null) {
                throw new System.ArgumentNullException("tlsDataFlowChannel");
            }
            if (handshakeMessageNode == null) {
                throw new System.ArgumentNullException("handshakeMessageNode");
            }
            if (tlsConnectionInfo == null) {
                throw new System.ArgumentNullException("tlsConnectionInfo");
            }
            if (endPointRole == default(ecmyq)) {
                throw new System.ArgumentException("endPointRole");
            }
            this.dataFlowChannel = tlsDataFlowChannel;
            this.handshakeMessageNode = handshakeMessageNode;
            this.endPointRole = endPointRole;
            this.connectionInfo = tlsConnectionInfo;
            this.disableRecursiveAsyncCalls = disableRecursiveAsyncCalls;
            this.handshakeStatus = emvfm.tfeoz;
            this.handshakeTask = new tgrsg<dxbir<slddj<Rebex.Net.TlsVersion>>>();
            this.disposed = false;
            this.remainingMessages = null;
            this.deferredResult = null;
            this.keyUpdateSource = null;
            this.keyUpdateCancellation = null;
        }
        /// <summary>
        /// Reports the latest status stored by the message handlers, wrapped as a task through
        /// xntmc.hdqum.
        /// </summary>
        public virtual System.Threading.Tasks.Task<emvfm> xusdl() {
            this.mnrao();
            emvfm status = this.handshakeStatus;
            return xntmc.hdqum<emvfm>(status);
        }
        /// <summary>
        /// Idempotent start: when a holder already exists its task is returned and
        /// handshakeSettings is ignored. ekduw installs a fresh holder only if the slot is still
        /// null, so only the caller that wins runs startHandshakeAsync; a caller that loses a race
        /// gets the winner's task.
        /// </summary>
        public virtual System.Threading.Tasks.Task<slddj<Rebex.Net.TlsVersion>> osvrp(ltdut handshakeSettings) {
            this.mnrao();
            if (handshakeSettings == null) {
                throw new System.ArgumentNullException("handshakeSettings");
            }
            dxbir<slddj<Rebex.Net.TlsVersion>> current = this.handshakeTask.vkpsp;
            if (current != null) {
                return current.gkyle;
            }
            if (this.handshakeTask.ekduw(new dxbir<slddj<Rebex.Net.TlsVersion>>(), (dxbir<slddj<Rebex.Net.TlsVersion>> existing, dxbir<slddj<Rebex.Net.TlsVersion>> candidate) => existing == null)) {
                return this.startHandshakeAsync(handshakeSettings);
            }
            return this.handshakeTask.vkpsp.gkyle;
        }
        /// <summary>
        /// A single element (cuzqk) is converted through yzfbq.mevsy and processed once; a batch is
        /// processed message by message, awaiting each in order. If eqtbz is read before any holder
        /// exists it throws, and that exception takes the catch path. Any exception is logged,
        /// fails the handshake and is passed to node.ydmrq.jgwwv.
        /// </summary>
        public async System.Threading.Tasks.Task oqarg(slddj<pnmoh> messages, tkndg node) {
            try {
                if (messages.cuzqk) {
                    await xntmc.offit(this.processMessageAsync(yzfbq.mevsy<gpzho>(messages.ntwse), node), false);
                }
                else {
                    pnmoh batch = messages.fbvlt;
                    int count = batch.tpeas.Count;
                    for (int i = 0; i < count; ++i) {
                        gpzho message = batch.tpeas[i];
                        await xntmc.offit(this.processMessageAsync((slddj<gpzho>)message, node), false);
                    }
                    if (!this.eqtbz.IsCompleted) {
                        // Once a whole batch is handled with the handshake still incomplete, -2 is
                        // reported to node.ydmrq through tbpwb.
                        node.ydmrq.tbpwb(-2);
                    }
                }
            }
            catch (System.Exception ex) {
                ghkvo.nnosl(node.wiyrz, Rebex.LogLevel.Error, "TLS", "An error occurred during handshake:", ex);
                this.failHandshake(ex);
                node.ydmrq.jgwwv(ex);
            }
        }
        /// <summary>
        /// Gets a node from the channel and picks the first message by role: hwuox for vrsvk, and
        /// btwlx for every other role. A send failure does not escape here. It fails the holder, so
        /// the final await on the holder's task rethrows that failure to the caller.
        /// </summary>
        private async System.Threading.Tasks.Task<slddj<Rebex.Net.TlsVersion>> startHandshakeAsync(ltdut handshakeSettings) {
            tkndg secNode = await xntmc.qkafj<tkndg>(this.dataFlowChannel.gsjsc(), false);
            zldxg initialMessage;
            if (this.endPointRole != ecmyq.vrsvk) {
                initialMessage = new btwlx(handshakeSettings);
            }
            else {
                initialMessage = new hwuox(handshakeSettings);
            }
            slddj<zldxg> msgElem = yzfbq.utuyr<zldxg>(initialMessage);
            try {
                await xntmc.qkafj<int>(this.handshakeMessageNode(msgElem, secNode), false);
            }
            catch (System.Exception ex) {
                this.failHandshake(ex);
            }
            slddj<Rebex.Net.TlsVersion> result = await xntmc.qkafj<slddj<Rebex.Net.TlsVersion>>(this.handshakeTask.vkpsp.gkyle, false);
            return result;
        }
        /// <summary>
        /// Returns without effect while no holder exists. Once the handshake task has completed, a
        /// message only refreshes the status (when hobzr is set) and may arm a key update.
        /// Otherwise paypf routes it to the result or the status handler, and a key update is armed
        /// if that completed the handshake.
        /// </summary>
        private async System.Threading.Tasks.Task processMessageAsync(slddj<gpzho> message, tkndg node) {
            try {
                this.mnrao();
                if (this.handshakeTask.vkpsp == null) {
                    return;
                }
                if (this.handshakeTask.vkpsp.gkyle.IsCompleted) {
                    if (message.hobzr) {
                        this.handshakeStatus = message.fbvlt.jvhbw;
                    }
                    this.scheduleKeyUpdate(message);
                    return;
                }
                await xntmc.offit(message.paypf<System.Threading.Tasks.Task>(result => this.processResultAsync(result, node.ydmrq), state => this.processStatusAsync(state, node)), false);
                if (this.handshakeTask.vkpsp.gkyle.IsCompleted) {
                    this.scheduleKeyUpdate(message);
                }
            }
            catch (System.Exception ex) {
                ghkvo.nnosl(node.wiyrz, Rebex.LogLevel.Error, "TLS", "An error occurred during handshake:", ex);
                this.failHandshake(ex);
            }
        }
        /// <summary>
        /// Skips single elements (cuzqk), the two statuses that updateConnectionInfo treats as
        /// failure, and messages whose mwaxz.ylgsk is set. For a new source it cancels the previous
        /// wait, then chains initiateKeyUpdateAsync onto a wait for source.riwew under a fresh
        /// token.
        /// </summary>
        private void scheduleKeyUpdate(slddj<gpzho> message) {
            if (message.cuzqk) {
                return;
            }
            if (message.fbvlt.jvhbw == emvfm.jmnyq || message.fbvlt.jvhbw == emvfm.wnvpt || message.fbvlt.mwaxz.ylgsk) {
                return;
            }
            fiugf source = message.fbvlt.mwaxz.zrtmu().kvost;
            if (object.ReferenceEquals(this.keyUpdateSource, source)) {
                return;
            }
            if (this.keyUpdateCancellation != null) {
                this.keyUpdateCancellation.Cancel();
            }
            this.keyUpdateCancellation = new System.Threading.CancellationTokenSource();
            xntmc.uhhei(xntmc.yiebb<jfwbh, System.Threading.Tasks.Task>(fvbco.xnlbd<jfwbh>(source.riwew, this.keyUpdateCancellation.Token), this.initiateKeyUpdateAsync));
            this.keyUpdateSource = source;
        }
        /// <summary>
        /// Runs as a detached continuation: a canceled or faulted wait is only logged. Otherwise a
        /// pnczg message is sent on a fresh node. Errors are logged and never reach the handshake
        /// task.
        /// </summary>
        private async System.Threading.Tasks.Task initiateKeyUpdateAsync(System.Threading.Tasks.Task<jfwbh> maxRecordsReachedTask) {
            try {
                if (maxRecordsReachedTask.IsCanceled || maxRecordsReachedTask.IsFaulted) {
                    iptqy.kpdey("HandshakeController-initiateKeyUpdate maxRecordsReachedTask failed", maxRecordsReachedTask.Exception);
                    return;
                }
                tkndg secNode = await xntmc.qkafj<tkndg>(this.dataFlowChannel.gsjsc(), false);
                await xntmc.qkafj<int>(this.handshakeMessageNode(yzfbq.utuyr<zldxg>(new pnczg()), secNode), false);
            }
            catch (System.Exception ex) {
                iptqy.kpdey("HandshakeController-initiateKeyUpdate method failed", ex);
            }
        }
        /// <summary>
        /// Stores the status before updateConnectionInfo reads it. The decrement comes first in the
        /// condition, so the countdown advances even when recursive calls are disabled. When it
        /// reaches zero the node gets qlecr and the channel is sent hifom.yttlq through its gqhat
        /// view.
        /// </summary>
        private async System.Threading.Tasks.Task processStatusAsync(gpzho state, tkndg node) {
            try {
                this.handshakeStatus = state.jvhbw;
                this.updateConnectionInfo();
                if (this.eqtbz.IsCompleted) {
                    if (!this.disableRecursiveAsyncCalls) {
                        node.qlecr();
                    }
                    return;
                }
                if (this.decrementRemainingMessages(node) && !this.disableRecursiveAsyncCalls) {
                    node.qlecr();
                    await xntmc.qkafj<int>(((gqhat)this.dataFlowChannel).soawx(hifom.yttlq), false);
                }
            }
            catch (System.Exception ex) {
                this.failHandshake(ex);
            }
        }
        /// <summary>
        /// Example: if nenuz is 3, the first call seeds 3 and leaves 2 (false), the second leaves 1
        /// (false), and the third reaches 0, resets the count to null and returns true; the next
        /// call reseeds from the node.
        /// </summary>
        private bool decrementRemainingMessages(tkndg node) {
            if (!this.remainingMessages.HasValue) {
                this.remainingMessages = node.ydmrq.nenuz;
            }
            this.remainingMessages = this.remainingMessages - 1;
            System.Nullable<int> remaining = this.remainingMessages;
            if ((remaining.GetValueOrDefault() != 0) || (!remaining.HasValue)) {
                return false;
            }
            this.remainingMessages = null;
            return true;
        }
        /// <summary>
        /// For rrari or qugaq, qteys runs and the holder is completed as TLS13. If psugi reports
        /// that the holder was already completed and its task is faulted or canceled, zesgd runs.
        /// jmnyq and wnvpt fail the handshake with no error, which yields the onnqz message. All
        /// other statuses do nothing.
        /// </summary>
        private void updateConnectionInfo() {
            switch (this.handshakeStatus) {
                case emvfm.rrari:
                case emvfm.qugaq:
                    this.connectionInfo.qteys();
                    if (!this.handshakeTask.vkpsp.psugi((slddj<Rebex.Net.TlsVersion>)Rebex.Net.TlsVersion.TLS13)) {
                        if (this.handshakeTask.vkpsp.gkyle.IsFaulted || this.handshakeTask.vkpsp.gkyle.IsCanceled) {
                            this.connectionInfo.zesgd();
                        }
                    }
                    return;
                case emvfm.jmnyq:
                case emvfm.wnvpt:
                    this.failHandshake(null);
                    return;
            }
        }
        /// <summary>
        /// A result that arrives in the deferral window is remembered (only the first one) and does
        /// not complete the handshake. On success, a pending channelState.nhapx task is awaited
        /// before the holder is completed with the result. On failure, the error comes from
        /// whqel.dccjj, given a Tls13Exception whose text is chosen by getErrorMessage or
        /// getUnknownFailureMessage.
        /// </summary>
        private async System.Threading.Tasks.Task processResultAsync(mnnyq result, jzpyd channelState) {
            try {
                if (channelState.cjyfx == jfwbh.zeewm && (this.handshakeStatus == emvfm.igpik || this.handshakeStatus == emvfm.oqqjg)) {
                    if (this.deferredResult == null) {
                        this.deferredResult = result;
                    }
                    return;
                }
                if (bewqw.onalz(result)) {
                    if (channelState.nhapx != null) {
                        await xntmc.qkafj<int>(nkeqf.eldcr<int>(() => channelState.nhapx), false);
                    }
                    this.handshakeTask.vkpsp.psugi((slddj<Rebex.Net.TlsVersion>)result);
                    return;
                }
                System.Exception error = result.whqel.dccjj(new Rebex.Net.Tls13.Tls13Exception(result.wcsal.reied<string>(oukmg.getErrorMessage, oukmg.getUnknownFailureMessage)));
                if (this.deferredResult != null && !this.deferredResult.whqel.alkxh) {
                    // The current error is placed first and the earlier deferred error second.
                    error = new System.AggregateException(new System.Exception[] { error, this.deferredResult.whqel.zrtmu() });
                }
                this.failHandshake(error);
            }
            catch (System.Exception ex) {
                this.failHandshake(ex);
            }
        }
        /// <summary>
        /// Does nothing when no holder exists or it has already completed, so the first failure
        /// wins. Errors that atfxi.tzjmg accepts become a Timeout-status failure with zrbxk. Any
        /// other error becomes, for example, "Handshake failed due to: bad cert" from a message of
        /// "bad cert", and a null error gives onnqz.
        /// </summary>
        private void failHandshake(System.Exception error) {
            dxbir<slddj<Rebex.Net.TlsVersion>> current = this.handshakeTask.vkpsp;
            if (current == null || current.gkyle.IsCompleted) {
                return;
            }
            if (error != null) {
                iptqy.kpdey("Handshake task completed - exception: ", error);
            }
            hffhg failure = atfxi.tzjmg(error) ? new hffhg(oukmg.zrbxk, error, Rebex.Net.NetworkSessionExceptionStatus.Timeout) : new hffhg(oukmg.getFailureMessage(error), error);
            this.handshakeTask.vkpsp.ctfrq(failure);
        }
        private static string getFailureMessage(System.Exception error) {
            if (error != null) {
                return hhbsn.teyxi("{0}{1}", oukmg.vuilb, error.Message);
            }
            return oukmg.onnqz;
        }
        /// <summary>
        /// These two helpers are the branches passed to wcsal.reied: the error text when one is
        /// present, otherwise the generic unknown-failure message.
        /// </summary>
        private static string getErrorMessage(bcrir error) {
            return error.gvacb();
        }
        private static string getUnknownFailureMessage() {
            return oukmg.onnqz;
        }
        /// <summary>
        /// Blocks the caller until the asynchronous disposal, routed through xntmc.usgaw, has
        /// finished.
        /// </summary>
        public void Dispose() {
            xntmc.usgaw(this.DisposeAsync()).Wait();
        }
        public override string ToString() {
            this.mnrao();
            return this.oxfzz ?? oukmg.DefaultName;
        }
        /// <summary>
        /// Once disposed is set, the runtime type is handed to iptqy.vyoxc; every guarded member
        /// calls this first.
        /// </summary>
        protected virtual void mnrao() {
            if (this.disposed) {
                iptqy.vyoxc(this.GetType());
            }
        }
        /// <summary>
        /// Cancels any pending key-update wait before setting disposed. The handshake holder is not
        /// touched, so its task keeps whatever state it had. Derived classes can override this to
        /// add their own cleanup.
        /// </summary>
        protected async virtual System.Threading.Tasks.Task dbvcq() {
            System.Threading.CancellationTokenSource cancellation = this.keyUpdateCancellation;
            if (cancellation != null) {
                cancellation.Cancel();
            }
            this.disposed = true;
            await xntmc.offit(vchmy.oyemi, false);
        }
        /// <summary>
        /// Goes through the virtual dbvcq so that overrides take part in both disposal paths.
        /// </summary>
        public async System.Threading.Tasks.Task DisposeAsync() {
            await xntmc.offit(this.dbvcq(), false);
        }
    }
}
