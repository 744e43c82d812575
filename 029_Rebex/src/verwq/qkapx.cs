/*
 * Runs a TLS 1.3 data-flow channel that routes sends, receives, schedule changes and shutdown
 * steps through a single actor node. Public calls wrap their work in pooled SelfStartSendMessage
 * or SelfStartReceiveMessage objects, post them with nkuqy, and return the task of a kymie<int>
 * result. ProcessMessageAsync later runs each message, which calls back lofvv to run its yyiqk on
 * the channel. Sends become pooled odlcj requests posted to sendNode, receives become xslar
 * requests posted to receiveNode, and the nodes report back through phufk and idfma. Received data
 * is queued in receivedBuffers and copied out by poxwc, while receiveInProgress holds later
 * receives in pendingReceives. Disposal runs qkgzi, which shuts down, cancels, completes the data
 * flow and actor node, then frees buffers and pools in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace verwq {
    internal partial class qkapx : xisai, mydxs, xeioz, oflaa, System.IDisposable, hwgal, hzjiq, ylzmi, usdge {
        /// <summary>
        /// Formatted once per instance with the full type name; gjrow hands it to
        /// channelState.qngrn, and gjrow is the first call of nearly every member.
        /// </summary>
        private readonly string disposedMessage = zxkmf.suhxd("TLS 1.3: Cannot access a disposed instance ({0}).", new object[] {
            typeof(verwq.qkapx).FullName
        });
        private const string ChannelName = "TlsDataFlowChannel";
        private const string SendNotAcceptedMessage = "SendAsync - could not accept input.";
        private const string ReceiveNotAcceptedMessage = "ReceiveAsync - could not accept input.";
        public const string pkvxi = "TlsDataFlowChannel (1.3): ";
        private const int NoResult = -1;
        private const int NothingReceived = 0;
        private const int DataReceived = 1;
        private const int NoRequestId = -1;
        private const string EmptyHandshakeDataMessage = "Send operation failed. Data for handshake message/alert should not be empty.";
        /// <summary>
        /// Capacity given to each of the four ipawb pools built in the constructor.
        /// </summary>
        private const int PoolSize = 3;
        /// <summary>
        /// Passed to the channelState checks in zjnug, rtbuh, ypoya and kvpjx so they wrap failures
        /// with lehsd.bovoh.
        /// </summary>
        private static readonly System.Func<System.Exception, System.Exception> wrapException = verwq.lehsd.bovoh;
        /// <summary>
        /// Factories handed to receiveRequestPool and sendRequestPool, used when a pool has no free
        /// instance.
        /// </summary>
        private static readonly System.Func<verwq.xslar> createReceiveRequest = verwq.xslar.ylqps;
        private static readonly System.Func<verwq.odlcj> createSendRequest = verwq.odlcj.asotn;
        private readonly verwq.bknjm<verwq.ududb<verwq.ciuwt>> actorNode;
        private readonly System.Func<verwq.bjepk> dataFlowMainTask;
        private readonly verwq.wdkyo actorNodeControl;
        private readonly verwq.dfzix channelState;
        private readonly verwq.bizis logger;
        private readonly verwq.vkjqa<object> genericNode;
        private readonly System.Func<verwq.epoyt, verwq.jaoyx> createMessageContext;
        private readonly System.Func<verwq.hhqfx, verwq.jaoyx, verwq.bjepk> errorHandler;
        private readonly System.Func<verwq.ududb<verwq.ciuwt>, verwq.jaoyx, verwq.bjepk> processMessage;
        /// <summary>
        /// Chunks of application data handed in by idfma through qymay; poxwc drains them in
        /// arrival order and ReleaseBuffers frees whatever is left at disposal.
        /// </summary>
        private readonly System.Collections.Generic.Queue<verwq.uqtlb<byte>> receivedBuffers;
        private readonly verwq.vkjqa<verwq.ududb<verwq.xslar>> receiveNode;
        /// <summary>
        /// Receive calls that arrived while receiveInProgress was true; ProcessPendingReceivesAsync
        /// replays them in arrival order.
        /// </summary>
        private readonly System.Collections.Generic.Queue<verwq.nudin> pendingReceives;
        /// <summary>
        /// Requests registered by jaeoo when posted and removed by ockii; jbhlm reads its count and
        /// CancelPendingRequests clears it.
        /// </summary>
        private readonly System.Collections.Generic.List<verwq.qktjc> activeRequests;
        private readonly verwq.vkjqa<verwq.ududb<verwq.odlcj>> sendNode;
        private readonly verwq.rgnzd settings;
        private readonly int connectionId;
        /// <summary>
        /// Shared source for every receive request; CreateCancellationSources links it with a
        /// per-call token when one is given, and CancelPendingRequests cancels it.
        /// </summary>
        private readonly verwq.bhahd receiveCancellation;
        /// <summary>
        /// Shared source for every send request; ezrao cancels it in its finally block.
        /// </summary>
        private readonly verwq.bhahd sendCancellation;
        /// <summary>
        /// Holds the result task of the latest zomnn call so ezrao can wait for that send before
        /// starting the close step.
        /// </summary>
        private readonly verwq.xquca<verwq.bjepk> lastSendTask;
        /// <summary>
        /// Set by kvpjx once a request has been posted to receiveNode and reset at the start of
        /// ProcessPendingReceivesAsync; while set, SelfStartReceiveMessage queues new receives
        /// instead of posting.
        /// </summary>
        private bool receiveInProgress;
        private verwq.jndpj<verwq.kydfq> activeSchedule;
        /// <summary>
        /// Unread remainder of the chunk poxwc is consuming; empty (rblyo) when no chunk is in use.
        /// </summary>
        private verwq.uqtlb<byte> currentBuffer;
        /// <summary>
        /// The whole chunk that currentBuffer was cut from, kept so the full chunk can be passed to
        /// vmmfo.kworm once its remainder is used up.
        /// </summary>
        private verwq.uqtlb<byte> currentBufferOwner;
        /// <summary>
        /// Starts at -1 so the pre-increment in vicsi yields 0 for the first request.
        /// </summary>
        private long requestId;
        /// <summary>
        /// Copied from each received request's syqfz in idfma and passed into every receive request
        /// later built by lrslt.
        /// </summary>
        private bool receiveOption;
        private readonly verwq.bhebc<verwq.qkapx.SelfStartSendMessage> sendMessagePool;
        private readonly verwq.bhebc<verwq.qkapx.SelfStartReceiveMessage> receiveMessagePool;
        private readonly verwq.bhebc<verwq.xslar> receiveRequestPool;
        private readonly verwq.bhebc<verwq.odlcj> sendRequestPool;
        /// <summary>
        /// Set by gkrtg before posting, cleared in ProcessMessageAsync when a processed request has
        /// the same lwqbu; jbhlm calls ohldh on it instead of disposing a busy schedule.
        /// </summary>
        private verwq.odlcj currentSendRequest;
        public qkapx(verwq.hieii tlsDataFlowChannelData) {
            // Rejects a missing data object before any field is read from it.
            if ((tlsDataFlowChannelData == null ? 0 : 1) == 0) {
                throw new System.ArgumentNullException("tlsDataFlowChannelData");
            }
            connectionId = tlsDataFlowChannelData.uqebo;
            channelState = new verwq.dfzix();
            receiveNode = tlsDataFlowChannelData.hruhc;
            sendNode = tlsDataFlowChannelData.jlmmb;
            genericNode = tlsDataFlowChannelData.yrglt;
            logger = tlsDataFlowChannelData.zpcvc;
            createMessageContext = tlsDataFlowChannelData.iijdi;
            errorHandler = verwq.aontz.eeyqh(tlsDataFlowChannelData.liolo);
            settings = tlsDataFlowChannelData.tayrk.fhsay;
            receivedBuffers = new System.Collections.Generic.Queue<verwq.uqtlb<byte>>();
            currentBuffer = currentBufferOwner = verwq.uqtlb<byte>.rblyo;
            dataFlowMainTask = tlsDataFlowChannelData.kjnmi;
            // The control object is prepared with crjfj before being handed to the actor node;
            // qkgzi later completes it with nawrh.
            actorNodeControl = new verwq.wdkyo();
            actorNodeControl.crjfj();
            // Stored in a field so the same delegate instance is given to ddhho.gpvvp below.
            processMessage = ProcessMessageAsync;
            // Builds the actor node that runs ProcessMessageAsync; the lambda decides per message
            // from its pjlad flag and its uoyol error fields, and OnActorNodeFaulted receives node
            // faults.
            actorNode = verwq.bchpi.hdcle<verwq.ududb<verwq.ciuwt>>(
                verwq.ddhho.gpvvp<verwq.ududb<verwq.ciuwt>>(processMessage, verwq.dvgxh.zaodv, (message, context) => message.pjlad || message.uoyol.gmyxj || verwq.bxjas.lwkqr(message.uoyol)),
                () => verwq.wmimx.vbzpz,
                OnActorNodeFaulted,
                actorNodeControl);
            requestId = -1L;
            activeSchedule = verwq.jndpj<verwq.kydfq>.rfvxq;
            pendingReceives = new System.Collections.Generic.Queue<verwq.nudin>();
            activeRequests = new System.Collections.Generic.List<verwq.qktjc>();
            receiveInProgress = false;
            // Starts with a completed task so ezrao can wait on it even if nothing was ever sent.
            lastSendTask = new verwq.xquca<verwq.bjepk>(verwq.wmimx.vbzpz);
            receiveOption = false;
            // Messages and requests are rented with kezzq and returned by their own crwnw or by
            // the request that was given the pool.
            sendMessagePool = new verwq.ipawb<verwq.qkapx.SelfStartSendMessage>(PoolSize, () => new verwq.qkapx.SelfStartSendMessage());
            receiveMessagePool = new verwq.ipawb<verwq.qkapx.SelfStartReceiveMessage>(PoolSize, () => new verwq.qkapx.SelfStartReceiveMessage());
            sendRequestPool = new verwq.ipawb<verwq.odlcj>(PoolSize, verwq.qkapx.createSendRequest);
            receiveRequestPool = new verwq.ipawb<verwq.xslar>(PoolSize, verwq.qkapx.createReceiveRequest);
            sendCancellation = new verwq.bhahd();
            receiveCancellation = new verwq.bhahd();
        }

        /// <summary>
        /// This and the following properties, except nphei, call gjrow before returning their
        /// field, so reads after disposal go through channelState.qngrn.
        /// </summary>
        public int yyqmc {
            get
            {
                gjrow();
                return connectionId;
            }
        }

        public string tvbgv {
            get
            {
                gjrow();
                return pkvxi;
            }
        }

        protected verwq.dfzix utrrb {
            get
            {
                gjrow();
                return channelState;
            }
        }

        protected verwq.vkjqa<verwq.ududb<verwq.ciuwt>> oeyor {
            get
            {
                gjrow();
                return actorNode;
            }
        }

        protected verwq.vkjqa<object> iggyv {
            get
            {
                gjrow();
                return genericNode;
            }
        }

        protected System.Func<verwq.epoyt, verwq.jaoyx> wrdbp {
            get
            {
                gjrow();
                return createMessageContext;
            }
        }

        protected System.Collections.Generic.Queue<verwq.uqtlb<byte>> ptfph {
            get
            {
                gjrow();
                return receivedBuffers;
            }
        }

        protected verwq.vkjqa<verwq.ududb<verwq.xslar>> gubnk {
            get
            {
                gjrow();
                return receiveNode;
            }
        }

        protected verwq.vkjqa<verwq.ududb<verwq.odlcj>> aedyn {
            get
            {
                gjrow();
                return sendNode;
            }
        }

        protected System.Func<verwq.bjepk> eawvs {
            get
            {
                gjrow();
                return dataFlowMainTask;
            }
        }

        protected verwq.jndpj<verwq.kydfq> ogtab {
            get
            {
                gjrow();
                return activeSchedule;
            }
        }

        /// <summary>
        /// Sends the bytes as an hvvkj of type (ttuon) 23 with no schedule before or after and
        /// without the shared state result; the task completes when the send request is completed.
        /// </summary>
        public virtual verwq.kpqvs<int> okzwv(System.ArraySegment<byte> data) {
            return zomnn(new verwq.hvvkj(data, (verwq.ttuon) 23), verwq.jndpj<verwq.kydfq>.rfvxq, verwq.jndpj<verwq.kydfq>.rfvxq, false);
        }

        /// <summary>
        /// Close step: if channelState.reigk refuses, another caller already owns the close, so
        /// this one just waits for channelState.ckrgi. Otherwise it waits for the last send, runs
        /// aobjv on the actor node and waits for its result, then waits for ckrgi bounded by
        /// settings.nbray. Failures are only logged; the finally block always calls ylmxd and
        /// cancels the shared send source.
        /// </summary>
        public virtual async verwq.bjepk ezrao() {
            gjrow();
            if (!channelState.reigk()) {
                await verwq.emxwl.lvelb(channelState.ckrgi, false);
                return;
            }
            try {
                try {
                    logger.kqers(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - awaiting last send task.");
                    await verwq.emxwl.lvelb(verwq.aontz.gtmbr(GetLastSendTask), false);
                    verwq.kymie<int> closeResult = new verwq.kymie<int>();
                    // dwkzc posts the closure with mode xjjqw, so nkuqy returns closeResult's task
                    // and this line waits until aobjv has set or faulted it.
                    await verwq.emxwl.wnrdn<int>(dwkzc(async () => await verwq.emxwl.lvelb(aobjv(closeResult), false), closeResult, verwq.nulls.xjjqw), false);
                    await verwq.emxwl.lvelb(verwq.emxwl.jnmke(channelState.ckrgi, settings.nbray), false);
                } catch (System.Exception ex) {
                    verwq.ataoz.knjmu(logger, Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Exception while shutdown: {0}", new object[] { ex });
                }
            } finally {
                channelState.ylmxd();
                sendCancellation.cjxix();
            }
        }

        public virtual verwq.kpqvs<int> udmnb(System.ArraySegment<byte> buffer) {
            gjrow();
            // An empty caller buffer completes at once with wmimx.vuwyl and posts nothing to the
            // actor node.
            if (buffer.Count == 0) {
                return verwq.wmimx.vuwyl;
            }
            // Uses the default token eypts and the receive timeout from settings.xmcpb.
            return PostReceive(buffer, verwq.nulls.xjjqw, verwq.ylvaa.eypts, settings.xmcpb);
        }

        /// <summary>
        /// The synchronous path delegates to the async lwtla.
        /// </summary>
        public void Dispose() {
            verwq.emxwl.ejjhl(lwtla()).pvnhs();
        }

        /// <summary>
        /// Two waits, each bounded by settings.nbray: the first for qkgzi to hand back the dispose
        /// completion task, the second for that task itself.
        /// </summary>
        public async verwq.bjepk lwtla() {
            verwq.bjepk disposeTask = await verwq.emxwl.wnrdn<verwq.bjepk>(verwq.emxwl.gpuml<verwq.bjepk>(qkgzi(), settings.nbray), false);
            await verwq.emxwl.lvelb(verwq.emxwl.jnmke(disposeTask, settings.nbray), false);
        }

        /// <summary>
        /// Called when receiveNode answers a receive request. If qigie.qfnpw is bmwjj the request
        /// ends with -1. For data (kqvac wbijp), an empty chunk reposts the same receive, and a
        /// non-empty one is queued and either signalled with 1 or copied out with poxwc. Other
        /// kinds end with 1 or -1 from GetReceiveResult, unless the request has kdcym cleared, in
        /// which case it is reposted. After completing, queued receives are replayed; errors fault
        /// the request result through HandleErrorAsync.
        /// </summary>
        public virtual async verwq.bjepk idfma(verwq.spmhg receivedMessage) {
            gjrow();
            zjnug();
            if (receivedMessage == null) {
                throw new System.ArgumentNullException("receivedMessage");
            }
            if (receivedMessage.qigie.qfnpw == verwq.xdaut.bmwjj) {
                receivedMessage.qigie.sykyd(-1);
                return;
            }
            verwq.xslar request = receivedMessage.xosht;
            receiveOption = request.syqfz;
            System.Exception error = null;
            try {
                channelState.icciw = true;
                verwq.uqtlb<byte> data = receivedMessage.nwzxl;
                int result = 0;
                if (receivedMessage.kqvac == verwq.ttuon.wbijp) {
                    if (data.lhica) {
                        logger.kqers(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Received empty application data.");
                        // Reposts with the request's own buffer, result, token and timeout, so the
                        // caller's task stays pending until real data or an end arrives.
                        await verwq.emxwl.lvelb(kvpjx(request.avbzp, activeSchedule, request.kjlqp, request.lymio, request.nwihs), false);
                        return;
                    }
                    qymay(data);
                    // received is still 0 here and the chunk was just queued, so the choice rests
                    // on kdcym: set gives 1, cleared copies bytes. Example: a 10-byte chunk and a
                    // 4-byte qigie.avbzp give result 4, leaving 6 bytes in currentBuffer.
                    result = CanCompleteFromBuffer(request, result) ? 1 : poxwc(receivedMessage.qigie.avbzp);
                    request.vtici();
                } else {
                    result = GetReceiveResult(request);
                    if (IsNonDataRequest(request)) {
                        await verwq.emxwl.lvelb(kvpjx(request.avbzp, activeSchedule, request.kjlqp, request.lymio, request.nwihs), false);
                        return;
                    }
                }
                // Completes the caller's result before pending receives are replayed, so callers
                // see results in arrival order.
                request.sykyd(result);
                await verwq.emxwl.lvelb(ProcessPendingReceivesAsync(), false);
            } catch (System.Exception ex) {
                error = ex;
            }
            if (error != null) {
                await verwq.emxwl.lvelb(HandleErrorAsync(error, request.kjlqp), false);
            }
        }

        /// <summary>
        /// Called when sendNode answers a send request; completes the request with the reported
        /// pvsvj, and any failure there invalidates the channel and faults the request result.
        /// </summary>
        public virtual async verwq.bjepk phufk(verwq.bncvr sendMessage) {
            gjrow();
            zjnug();
            if (sendMessage == null) {
                throw new System.ArgumentNullException("sendMessage");
            }
            verwq.odlcj request = sendMessage.ujjxn;
            System.Exception error = null;
            try {
                channelState.icciw = true;
                request.sykyd(sendMessage.pvsvj);
            } catch (System.Exception ex) {
                error = ex;
            }
            if (error != null) {
                await verwq.emxwl.lvelb(HandleErrorAsync(error, request.kjlqp), false);
            }
        }

        /// <summary>
        /// Runs a SelfStartSendMessage or SelfStartReceiveMessage on the actor node. A failure
        /// invalidates the channel with the message's own ckges context and faults its result.
        /// crwnw always runs afterwards to clear and return the message to its pool, and any
        /// exception it raises is ignored.
        /// </summary>
        public virtual async verwq.bjepk lofvv(verwq.homtl message) {
            gjrow();
            zjnug();
            System.Exception error = null;
            if (message == null) {
                throw new System.ArgumentNullException("message");
            }
            try {
                await verwq.emxwl.lvelb(message.yyiqk(), false);
            } catch (System.Exception ex) {
                error = ex;
            }
            if (error != null) {
                await verwq.emxwl.lvelb(HandleErrorAsync(error, message.nhulc, message.ckges()), false);
                message.nhulc.wruqv(error);
            }
            try {
                message.crwnw();
            } catch (System.Exception) {
            }
        }

        /// <summary>
        /// Rents a SelfStartSendMessage and posts it to the actor node, returning the task of
        /// result. With useStateResult the shared channelState.sayep result is used, the one aobjv
        /// also completes; otherwise a fresh kymie is created. lastSendTask is updated before
        /// posting so ezrao can wait for this send.
        /// </summary>
        public virtual verwq.kpqvs<int> zomnn(verwq.hvvkj sendInfo, verwq.jndpj<verwq.kydfq> scheduleBefore, verwq.jndpj<verwq.kydfq> scheduleAfter, bool useStateResult) {
            gjrow();
            rtbuh();
            bool failed = false;
            try {
                // The condition is true exactly when useStateResult is true.
                verwq.kymie<int> result = (!useStateResult ? 0 : 1) != 0 ? channelState.sayep : new verwq.kymie<int>();
                lastSendTask.vqzhj(result.rwmyu);
                verwq.qkapx.SelfStartSendMessage message = sendMessagePool.kezzq();
                message.Initialize(this, sendInfo, scheduleBefore, scheduleAfter, result, useStateResult, sendMessagePool);
                return nkuqy(message, result, verwq.nulls.xjjqw);
            } catch (System.Exception) {
                failed = true;
                throw ;
            } finally {
                // A synchronous failure while posting with the shared state result calls ylmxd
                // here, since SelfStartSendMessage.yyiqk will never run to call wjhci.
                if (failed & useStateResult) {
                    channelState.ylmxd();
                }
            }
        }

        public verwq.kpqvs<int> fwqhl(verwq.hvvkj sendInfo, verwq.jndpj<verwq.kydfq> scheduleBefore, verwq.jndpj<verwq.kydfq> scheduleAfter) {
            return zomnn(sendInfo, scheduleBefore, scheduleAfter, false);
        }

        public virtual verwq.kpqvs<int> yixhq(verwq.nulls mode) {
            // Receives with no caller buffer and the default timeout from settings.xmcpb.
            return ekrqu(mode, settings.xmcpb);
        }

        public verwq.kpqvs<int> ekrqu(verwq.nulls mode, System.TimeSpan timeout) {
            gjrow();
            // Passes an empty buffer, so poxwc copies nothing and kvpjx always posts a request to
            // receiveNode.
            return PostReceive(verwq.uqtlb<byte>.rblyo, mode, verwq.ylvaa.eypts, timeout);
        }

        /// <summary>
        /// On the actor node it builds a bgwdy request via iemsm, creates its message context and
        /// registers the request in activeRequests; the context is returned after the actor has run
        /// the closure, because ymywn with xjjqw waits on the closure's own result.
        /// </summary>
        public virtual async verwq.kpqvs<verwq.jaoyx> miotp() {
            gjrow();
            zjnug();
            verwq.jaoyx context = null;
            await verwq.emxwl.wnrdn<int>(ymywn(async () => {
                verwq.bgwdy request = iemsm();
                context = createMessageContext(request);
                await verwq.emxwl.lvelb(jaeoo(request), false);
            }, verwq.nulls.xjjqw), false);
            return context;
        }

        /// <summary>
        /// Posted with mode uqnqz, so the returned task does not wait for the swap. If the old
        /// schedule has cjjzo set, it is disposed when nothing is active or no send is current;
        /// otherwise the current send request is told through ohldh. The new schedule then replaces
        /// it.
        /// </summary>
        public virtual verwq.bjepk jbhlm(verwq.jndpj<verwq.kydfq> schedule) {
            return ymywn(() => {
                if (((verwq.jipgg) activeSchedule).cjjzo) {
                    if (activeRequests.Count == 0 || currentSendRequest == null) {
                        activeSchedule.yitci().vvkji().Dispose();
                    } else {
                        currentSendRequest.ohldh();
                    }
                }
                activeSchedule = schedule;
                return verwq.wmimx.vbzpz;
            }, verwq.nulls.uqnqz);
        }

        /// <summary>
        /// Counts buffered but unread bytes on the actor node. Example: queued chunks of 5 and 7
        /// bytes plus 3 left in currentBuffer give 15; with nothing buffered the result is 0.
        /// </summary>
        verwq.kpqvs<int> verwq.usdge.sjyix() {
            gjrow();
            verwq.kymie<int> result = new verwq.kymie<int>();
            return dwkzc(() => {
                gjrow();
                if (HasBufferedData()) {
                    result.gtmum(receivedBuffers.Sum(buffer => buffer.raekl) + currentBuffer.raekl);
                } else {
                    result.gtmum(0);
                }
                return verwq.wmimx.vbzpz;
            }, result, verwq.nulls.xjjqw);
        }

        public string nphei {
            get
            {
                return ChannelName;
            }
        }

        public verwq.vkjqa<verwq.ududb<verwq.ciuwt>> swbvr {
            get
            {
                gjrow();
                return actorNode;
            }
        }

        /// <summary>
        /// channelState.ittro must accept the start, otherwise it throws. The receive, send and
        /// generic nodes are started with yblfx before kuvac updates the state; qkgzi calls this
        /// itself when syovx shows start never ran.
        /// </summary>
        public virtual void craqf() {
            gjrow();
            if (!channelState.ittro()) {
                throw new System.InvalidOperationException("Could not start node. ");
            }
            receiveNode.yblfx();
            sendNode.yblfx();
            genericNode.yblfx();
            channelState.kuvac();
        }

        public override string ToString() {
            gjrow();
            return zxkmf.suhxd("Name: {0} - ReceiveNode name: {1} - SendNode name: {2} - ConnectionId: {3} - RequestId {4}", new object[] {
                tvbgv,
                verwq.asehm.crdeu(receiveNode),
                verwq.asehm.crdeu(sendNode),
                connectionId,
                requestId
            });
        }

        /// <summary>
        /// Sends the close alert and completes both the given result and the shared
        /// channelState.sayep. When vwtda is false or ohbgw.rrknv is false, both end with -1 and
        /// nothing is sent. Any exception faults both results instead of propagating.
        /// </summary>
        protected async verwq.bjepk aobjv(verwq.kymie<int> result) {
            verwq.kymie<int> stateResult = channelState.sayep;
            try {
                if (!channelState.vwtda || !channelState.ohbgw.rrknv) {
                    result.pevbt(-1);
                    stateResult.pevbt(-1);
                    return;
                }
                verwq.ududb<verwq.odlcj> alert = udkdq();
                // The request is built from the alert's own qugqy with no schedule and the default
                // token, then posted like any send.
                verwq.odlcj request = avhzk(syiew(alert.uoyol.qugqy), verwq.jndpj<verwq.kydfq>.rfvxq, result, verwq.ylvaa.eypts);
                await verwq.emxwl.lvelb(rtvbz(alert, request), false);
            } catch (System.Exception ex) {
                result.wruqv(ex);
                stateResult.wruqv(ex);
            }
        }

        /// <summary>
        /// Wraps the alert from CreateCloseNotifyAlert as an hhqfx, then as a message for sendNode.
        /// </summary>
        protected verwq.ududb<verwq.odlcj> udkdq() {
            return verwq.xetrn.uxqbu<verwq.odlcj>(new verwq.hhqfx(CreateCloseNotifyAlert()));
        }

        /// <summary>
        /// channelState.aemaf lets this run only once; the send, receive and generic nodes are
        /// completed in that order, each through aontz.qevfo.
        /// </summary>
        protected virtual void dchlq() {
            gjrow();
            zjnug();
            if (!channelState.aemaf()) {
                return;
            }
            CompleteNode(sendNode);
            CompleteNode(receiveNode);
            CompleteNode(genericNode);
        }

        /// <summary>
        /// Shares the aemaf guard with dchlq, so only the first of the two takes effect; faults
        /// receive, send and generic nodes with the same error.
        /// </summary>
        protected virtual void wvhib(System.Exception error) {
            gjrow();
            zjnug();
            if (!channelState.aemaf()) {
                return;
            }
            FaultNode(receiveNode, error);
            FaultNode(sendNode, error);
            FaultNode(genericNode, error);
        }

        protected virtual verwq.bjepk jaeoo(verwq.qktjc request) {
            activeRequests.Add(request);
            return verwq.wmimx.vbzpz;
        }

        protected virtual verwq.bjepk ockii(verwq.qktjc request) {
            activeRequests.Remove(request);
            return verwq.wmimx.vbzpz;
        }

        /// <summary>
        /// The request carries a default buffer, a fresh id from vicsi and the shared
        /// receiveCancellation.
        /// </summary>
        protected virtual verwq.bgwdy iemsm() {
            return new verwq.bgwdy(default(verwq.uqtlb<byte>), connectionId, vicsi(), receiveCancellation);
        }

        protected virtual void qymay(verwq.uqtlb<byte> data) {
            receivedBuffers.Enqueue(data);
        }

        /// <summary>
        /// Core receive step, run on the actor node. Buffered bytes are copied first and complete
        /// the result at once when any were copied. Otherwise a pooled request is posted to
        /// receiveNode: accept check, NotifyPosted, registration, then pmcef. Example: an 8-byte
        /// buffer with 3 bytes buffered completes with 3 and posts nothing.
        /// </summary>
        protected virtual async verwq.bjepk kvpjx(verwq.uqtlb<byte> buffer, verwq.jndpj<verwq.kydfq> schedule, verwq.kymie<int> result, verwq.ylvaa cancellation, System.TimeSpan timeout) {
            gjrow();
            // ypoya skips its state check when bytes are buffered, so already-received data can
            // still be read.
            ypoya();
            int read = poxwc(buffer);
            if (read != 0) {
                result.pevbt(read);
                return;
            }
            // An empty caller buffer gets the kcckl check here even though ypoya may have skipped
            // it because of buffered bytes, unless utrrb.mrtog is set.
            if (buffer.lhica) {
                if (!utrrb.mrtog) {
                    channelState.kcckl(verwq.qkapx.wrapException);
                }
            }
            verwq.xslar request = lrslt(buffer, schedule, result, cancellation, timeout);
            verwq.ududb<verwq.xslar> message = verwq.xetrn.dkbpi<verwq.xslar>(request);
            verwq.jaoyx context = createMessageContext(request);
            if (!receiveNode.fftjb(message, context)) {
                throw verwq.lehsd.bovoh(new System.InvalidOperationException(ReceiveNotAcceptedMessage));
            }
            await verwq.emxwl.lvelb(verwq.qkapx.NotifyPosted(message, context), false);
            await verwq.emxwl.lvelb(jaeoo(request), false);
            await verwq.emxwl.lvelb(receiveNode.pmcef(message, context), false);
            // Set only after the request is fully posted, so receives arriving in between are
            // still served directly and later ones queue behind this request.
            receiveInProgress = true;
        }

        /// <summary>
        /// Disposal sequence. channelState.ttplh lets only the first caller run it; others get the
        /// existing dbzma task. Steps: start if needed, close via ezrao, dqpoq, cancel pending
        /// requests on the actor, complete the data flow, wait for the main task, complete and wait
        /// for the actor node, release buffers, destroy the schedule, then dispose the four pools.
        /// Any failure is logged and turned into wvhib; the finally block calls mudqp if dbzma has
        /// not completed.
        /// </summary>
        protected async verwq.kpqvs<verwq.bjepk> qkgzi() {
            if (!channelState.ttplh()) {
                return channelState.dbzma;
            }
            try {
                try {
                    if (!channelState.syovx) {
                        logger.kqers(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Start was not called.");
                        craqf();
                    }
                    logger.kqers(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Shutting down.");
                    await verwq.emxwl.lvelb(verwq.aontz.gtmbr(ezrao), false);
                    logger.kqers(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Stopping communication.");
                    channelState.dqpoq();
                    logger.kqers(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Scheduling cancel.");
                    await verwq.emxwl.lvelb(verwq.aontz.gtmbr(ScheduleCancelAsync), false);
                    logger.kqers(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Completing DataFlow.");
                    // Passes OnDataFlowFaulted and OnDataFlowCompleted to the yoygs value that
                    // InvalidateAsync may have set.
                    channelState.yoygs.gozyn(OnDataFlowFaulted, OnDataFlowCompleted);
                    logger.kqers(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Awaiting DataFlow main task.");
                    await verwq.emxwl.lvelb(verwq.aontz.gtmbr(dataFlowMainTask), false);
                    logger.kqers(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Completing actor node.");
                    actorNodeControl.nawrh();
                    await verwq.emxwl.lvelb(verwq.aontz.gtmbr(actorNode.svpzr), false);
                    logger.kqers(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Awaiting actor node.");
                    await verwq.emxwl.lvelb(verwq.aontz.gtmbr(GetActorNodeCompletion), false);
                    logger.kqers(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Releasing buffers.");
                    // Buffers are released only after the actor node has finished, so poxwc cannot
                    // be reading them.
                    ReleaseBuffers();
                    logger.kqers(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Destroying schedule.");
                    activeSchedule.gozyn(schedule => {
                        schedule.vvkji();
                        schedule.Dispose();
                    }, () => {
                    });
                    logger.kqers(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Destroying SelfStartReceiveMessage pool.");
                    // Pools are disposed last, after the actor node has run every message and its
                    // crwnw has had the chance to return pooled objects.
                    verwq.aontz.qevfo(DisposeReceiveMessagePool);
                    logger.kqers(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Destroying SelfStartSendMessage pool.");
                    verwq.aontz.qevfo(DisposeSendMessagePool);
                    logger.kqers(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Destroying ReceiveDataRequest pool.");
                    verwq.aontz.qevfo(DisposeReceiveRequestPool);
                    logger.kqers(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Destroying SendDataRequest pool.");
                    verwq.aontz.qevfo(DisposeSendRequestPool);
                } catch (System.Exception ex) {
                    verwq.ataoz.knjmu(logger, Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Exception while disposing: {0}", new object[] { ex });
                    try {
                        wvhib(ex);
                    } catch (System.Exception faultError) {
                        verwq.ataoz.knjmu(logger, Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Exception while setting faulted: {0}", new object[] { faultError });
                    }
                }
            } finally {
                if (!channelState.dbzma.IsCompleted) {
                    channelState.mudqp();
                }
            }
            return channelState.dbzma;
        }

        protected void gjrow() {
            channelState.qngrn<verwq.qkapx>(disposedMessage);
        }

        protected void zjnug() {
            channelState.dzicu(wrapException);
        }

        protected void rtbuh() {
            channelState.huoca(wrapException);
        }

        /// <summary>
        /// With bytes buffered the kcckl check is skipped so a receive can still be served from
        /// them.
        /// </summary>
        protected void ypoya() {
            if (HasBufferedData()) {
                return;
            }
            channelState.kcckl(wrapException);
        }

        /// <summary>
        /// Handles an error message for a request. A close seen while the request is in state vhdvm
        /// ends it with -1. If jfowv matches, ohbgw is completed. A whuja error ends the request
        /// with 0. Close or iyhxk errors on a ckqvq request either send a close alert and end with
        /// 0, or replay pending receives. Other errors invalidate the channel. Except after the two
        /// early returns, the request is then given failure via ooebq.
        /// </summary>
        protected virtual async verwq.bjepk yihjr(verwq.hhqfx error, verwq.qktjc request, verwq.jaoyx context) {
            System.Exception handlingError = null;
            try {
                verwq.ataoz.knjmu(logger, Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - An exception occurred: {0}", new object[] { error });
                System.Exception failure = verwq.bxjas.avwrq(error, request);
                bool closing = verwq.bxjas.pasts(error);
                if (IsClosedWhileReceiving(request, closing)) {
                    channelState.wjhci();
                    request.sykyd(-1);
                    return;
                }
                if (verwq.bxjas.jfowv(error)) {
                    channelState.ohbgw.nawrh();
                }
                if (verwq.bxjas.whuja(error)) {
                    request.sykyd(0);
                    return;
                }
                // The non-short-circuit | evaluates iyhxk even when closing is already true.
                if (verwq.bxjas.iyhxk(error, request) | closing) {
                    if (request.qfnpw == verwq.xdaut.ckqvq) {
                        if (closing) {
                            channelState.xcwvz();
                            verwq.kymie<int> closeResult = new verwq.kymie<int>();
                            if (channelState.reigk()) {
                                // Mode uqnqz makes nkuqy return wmimx.vuwyl right after posting,
                                // so this handler, itself running on the actor node, does not wait
                                // for the posted close step.
                                await verwq.emxwl.wnrdn<int>(dwkzc(() => aobjv(closeResult), closeResult, verwq.nulls.uqnqz), false);
                            }
                            request.sykyd(0);
                        } else {
                            await verwq.emxwl.lvelb(ProcessPendingReceivesAsync(), false);
                        }
                    }
                } else {
                    await verwq.emxwl.lvelb(HandleErrorAsync(failure, request.kjlqp, context), false);
                }
                request.ooebq(failure);
            } catch (System.Exception ex) {
                handlingError = ex;
            }
            if (handlingError != null) {
                await verwq.emxwl.lvelb(HandleErrorAsync(handlingError, request.kjlqp), false);
                request.ooebq(handlingError);
            }
        }

        /// <summary>
        /// Offers the wrapped message to the actor node with the wmime context. If it is refused,
        /// the cause is the node's completion error when hptcb reports mgmws, otherwise a new
        /// InvalidOperationException; the wrapped failure goes to errorHandler and is thrown. Once
        /// accepted, mode xjjqw returns result's task, any other mode returns wmimx.vuwyl.
        /// </summary>
        protected virtual async verwq.kpqvs<int> nkuqy(verwq.ciuwt message, verwq.kymie<int> result, verwq.nulls mode) {
            verwq.ududb<verwq.ciuwt> wrapped = verwq.xetrn.dkbpi<verwq.ciuwt>(message);
            if (!actorNode.fftjb(wrapped, verwq.vpxfp.wmime)) {
                System.Exception cause = actorNode.hptcb.mgmws ? actorNode.hptcb.mruju : new System.InvalidOperationException();
                verwq.lehsd failure = verwq.lehsd.bovoh(cause);
                await verwq.emxwl.lvelb(errorHandler(failure, verwq.vpxfp.wmime), false);
                throw failure;
            }
            actorNode.qrlrv(wrapped, verwq.vpxfp.wmime);
            return await verwq.emxwl.wnrdn<int>(mode == verwq.nulls.xjjqw ? result.rwmyu : verwq.wmimx.vuwyl, false);
        }

        protected virtual verwq.kpqvs<int> dwkzc(System.Func<verwq.bjepk> action, verwq.kymie<int> result, verwq.nulls mode) {
            return nkuqy(new verwq.klyqm(action), result, mode);
        }

        /// <summary>
        /// Uses the klyqm's own nhulc as the result, so with xjjqw the caller waits for the action
        /// itself.
        /// </summary>
        protected virtual verwq.kpqvs<int> ymywn(System.Func<verwq.bjepk> action, verwq.nulls mode) {
            verwq.klyqm message = new verwq.klyqm(action);
            return nkuqy(message, message.nhulc, mode);
        }

        /// <summary>
        /// Builds and posts a send request for one SelfStartSendMessage. Empty data is allowed
        /// except for ebwtu and nakeb types, which throw lehsd with EmptyHandshakeDataMessage.
        /// currentSendRequest is set before posting so jbhlm can reach the send in flight.
        /// </summary>
        protected virtual async verwq.bjepk gkrtg(verwq.hvvkj sendDataInfo, verwq.jndpj<verwq.kydfq> schedule, verwq.kymie<int> result, verwq.ylvaa cancellation) {
            gjrow();
            rtbuh();
            if (sendDataInfo == null) {
                throw new System.ArgumentNullException("sendDataInfo");
            }
            verwq.uqtlb<byte> data = sendDataInfo.purgp;
            if (data.lhica) {
                if (sendDataInfo.azpxx == verwq.ttuon.ebwtu || sendDataInfo.azpxx == verwq.ttuon.nakeb) {
                    throw new verwq.lehsd(EmptyHandshakeDataMessage);
                }
            }
            verwq.odlcj request = avhzk(sendDataInfo, schedule, result, cancellation);
            currentSendRequest = request;
            verwq.ududb<verwq.odlcj> message = verwq.xetrn.dkbpi<verwq.odlcj>(request);
            await verwq.emxwl.lvelb(rtvbz(message, request), false);
        }

        /// <summary>
        /// Shared by gkrtg and aobjv: sendNode must accept the message first, otherwise lehsd wraps
        /// an InvalidOperationException; registration in activeRequests happens before pmcef hands
        /// the message over.
        /// </summary>
        protected async verwq.bjepk rtvbz(verwq.ududb<verwq.odlcj> message, verwq.odlcj request) {
            verwq.jaoyx context = createMessageContext(request);
            if (!sendNode.fftjb(message, context)) {
                throw verwq.lehsd.bovoh(new System.InvalidOperationException(SendNotAcceptedMessage));
            }
            await verwq.emxwl.lvelb(verwq.qkapx.NotifyPosted(message, context), false);
            await verwq.emxwl.lvelb(jaeoo(request), false);
            await verwq.emxwl.lvelb(sendNode.pmcef(message, context), false);
        }

        /// <summary>
        /// Rents a send request and fills it with a new id, the linked or shared token, the shared
        /// send source, settings.zqexe and its pool.
        /// </summary>
        protected virtual verwq.odlcj avhzk(verwq.hvvkj sendInfo, verwq.jndpj<verwq.kydfq> schedule, verwq.kymie<int> result, verwq.ylvaa cancellation) {
            long id = vicsi();
            verwq.qkapx.CancellationSources sources = CreateCancellationSources(cancellation, sendCancellation);
            verwq.odlcj request = sendRequestPool.kezzq();
            request.lsafx(sendInfo, connectionId, id, schedule, result, sources.CombinedSource.mphji, sources.DataFlowSource, settings.zqexe, sendRequestPool);
            return request;
        }

        /// <summary>
        /// Calls message.gmcrr(this), which for the self-start messages calls back lofvv. The
        /// context's syich runs whether or not that fails; a failure then invalidates the channel
        /// and is rethrown wrapped by lehsd.bovoh.
        /// </summary>
        protected virtual async verwq.bjepk xcixj(verwq.ciuwt message, verwq.jaoyx context) {
            System.Exception error = null;
            try {
                try {
                    await verwq.emxwl.lvelb(message.gmcrr(this), false);
                } catch (System.Exception ex) {
                    error = ex;
                }
            } finally {
                context.syich();
            }
            if (error != null) {
                await verwq.emxwl.lvelb(HandleErrorAsync(error, null), false);
                throw verwq.lehsd.bovoh(error);
            }
        }

        /// <summary>
        /// Copies buffered bytes into target until target is full or no data is left, returning the
        /// count. Example: target 6, queue [4, 5], empty currentBuffer: take 4 and release that
        /// chunk, then take 2 of the 5, leaving 3 in currentBuffer; returns 6. A chunk goes to
        /// vmmfo.kworm only when its remainder becomes empty.
        /// </summary>
        protected virtual int poxwc(verwq.uqtlb<byte> target) {
            int total = 0;
            verwq.uqtlb<byte> remaining = target;
            while (!remaining.lhica && HasBufferedData()) {
                if (currentBuffer.lhica) {
                    currentBuffer = currentBufferOwner = receivedBuffers.Dequeue();
                }
                int count = System.Math.Min(remaining.raekl, currentBuffer.raekl);
                verwq.uqtlb<byte> chunk = currentBuffer.cpgqo(0, count);
                chunk.iiacp(remaining);
                total += count;
                remaining = remaining.bxbzw(count);
                currentBuffer = currentBuffer.bxbzw(count);
                if (currentBuffer.lhica) {
                    verwq.vmmfo.kworm(currentBufferOwner);
                    currentBufferOwner = verwq.uqtlb<byte>.rblyo;
                }
            }
            return total;
        }

        /// <summary>
        /// Pre-increment: ids run 0, 1, 2 across send and receive requests alike.
        /// </summary>
        protected virtual long vicsi() {
            return ++requestId;
        }

        /// <summary>
        /// Rents a receive request; the timeout is cast to int milliseconds, truncating, so 1.5 ms
        /// becomes 1.
        /// </summary>
        protected virtual verwq.xslar lrslt(verwq.uqtlb<byte> buffer, verwq.jndpj<verwq.kydfq> schedule, verwq.kymie<int> result, verwq.ylvaa cancellation, System.TimeSpan timeout) {
            long id = vicsi();
            verwq.qkapx.CancellationSources sources = CreateCancellationSources(cancellation, receiveCancellation);
            verwq.xslar request = receiveRequestPool.kezzq();
            request.abwfm(buffer, connectionId, id, schedule, result, sources.CombinedSource.mphji, sources.DataFlowSource, (int) timeout.TotalMilliseconds, receiveOption, receiveRequestPool);
            return request;
        }

        /// <summary>
        /// Only called from idfma with received 0, right after a chunk was queued.
        /// </summary>
        private bool CanCompleteFromBuffer(verwq.epoyt request, int received) {
            return request.kdcym && received == 0 && HasBufferedData();
        }

        /// <summary>
        /// 1 when the request reports ahwcj, otherwise -1.
        /// </summary>
        private static int GetReceiveResult(verwq.xslar request) {
            if (!request.ahwcj) {
                return -1;
            }
            return 1;
        }

        /// <summary>
        /// Feeds the fault back into the actor node as an error message built by hhqfx.pwyui.
        /// </summary>
        private async verwq.bjepk OnActorNodeFaulted(System.Exception error) {
            await verwq.emxwl.lvelb(actorNode.pmcef(verwq.hhqfx.pwyui(error), verwq.vpxfp.wmime), false);
        }

        /// <summary>
        /// Entry point the actor node runs for each message. The request comes from context.libig;
        /// unless context.hyjwu is set, a message whose request kycqf task has completed is
        /// dropped. Error messages go to yihjr, others to xcixj. currentSendRequest is cleared when
        /// it matches this request's lwqbu. A failure invalidates the channel and faults the
        /// request, and a per-request linked cancellation source is disposed at the end.
        /// </summary>
        private async verwq.bjepk ProcessMessageAsync(verwq.ududb<verwq.ciuwt> message, verwq.jaoyx context) {
            verwq.qktjc request = context.libig as verwq.qktjc;
            System.Exception error = null;
            try {
                try {
                    if (!context.hyjwu && request.kycqf.IsCompleted) {
                        return;
                    }
                    if (message.qbamz) {
                        await verwq.emxwl.lvelb(yihjr(message.uoyol, request, context), false);
                    } else {
                        await verwq.emxwl.lvelb(xcixj(message.ffbal, context), false);
                    }
                } catch (System.Exception ex) {
                    error = ex;
                }
            } finally {
                if (currentSendRequest != null && currentSendRequest.lwqbu == request.lwqbu) {
                    currentSendRequest = null;
                }
            }
            try {
                if (error != null) {
                    await verwq.emxwl.lvelb(HandleErrorAsync(error, request.kjlqp), false);
                    request.ooebq(error);
                }
            } finally {
                // Only sources created by CreateCancellationSources for a caller token are
                // disposed; the two shared sources live for the whole channel.
                if (IsRequestOwnedCancellation(request.mbwkl)) {
                    request.mbwkl.Dispose();
                }
            }
        }

        private static bool IsClosedWhileReceiving(verwq.epoyt request, bool closing) {
            return closing && request.qfnpw == verwq.xdaut.vhdvm;
        }

        /// <summary>
        /// Returns a completed task on both paths; kvpjx and rtvbz await it between the accept
        /// check and registering the request.
        /// </summary>
        private static verwq.bjepk NotifyPosted(object message, verwq.jaoyx context) {
            try {
                return verwq.wmimx.vbzpz;
            } catch (System.Exception) {
                return verwq.wmimx.vbzpz;
            }
        }

        /// <summary>
        /// When the caller's token has dlxni set, a new source is linked from it and the shared
        /// source's mphji via meakg; otherwise the shared source itself serves as the combined one.
        /// </summary>
        private static verwq.qkapx.CancellationSources CreateCancellationSources(verwq.ylvaa cancellation, verwq.bhahd dataFlowSource) {
            return new verwq.qkapx.CancellationSources(dataFlowSource, cancellation.dlxni ? verwq.bhahd.meakg(new verwq.ylvaa[] { cancellation, dataFlowSource.mphji }) : dataFlowSource);
        }

        private bool IsRequestOwnedCancellation(verwq.bhahd source) {
            return source != receiveCancellation && source != sendCancellation;
        }

        /// <summary>
        /// Runs CancelPending on the actor node and waits for it, so it is ordered after messages
        /// already posted.
        /// </summary>
        private async verwq.bjepk ScheduleCancelAsync() {
            await verwq.emxwl.wnrdn<int>(ymywn(CancelPending, verwq.nulls.xjjqw), false);
        }

        /// <summary>
        /// dqpoq and CancelPendingRequests run first, and any failure in them is only logged. The
        /// finally block always records the error in yoygs and calls ylmxd. errorHandler is skipped
        /// for jpaem errors and otherwise gets the context, or vpxfp.wmime when none was given.
        /// </summary>
        private async verwq.bjepk InvalidateAsync(System.Exception error, verwq.jaoyx context) {
            try {
                try {
                    channelState.dqpoq();
                    CancelPendingRequests();
                } catch (System.Exception ex) {
                    verwq.ataoz.knjmu(logger, Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Exception while invalidating channel: {0}", new object[] { ex });
                }
            } finally {
                channelState.yoygs = error;
                channelState.ylmxd();
            }
            if (error is verwq.jpaem) {
                return;
            }
            await verwq.emxwl.lvelb(errorHandler(error, context ?? verwq.vpxfp.wmime), false);
        }

        private static void FaultNode(verwq.dqxmq node, System.Exception error) {
            verwq.aontz.qevfo(delegate {
                node.vvltn(error);
            });
        }

        private static void CompleteNode(verwq.dqxmq node) {
            verwq.aontz.qevfo(node.qoots);
        }

        /// <summary>
        /// Faults result in the finally block even if invalidation throws. result gets the
        /// lehsd.zkrzl form of the error, while InvalidateAsync receives the original; if zkrzl
        /// itself throws, result gets the original error.
        /// </summary>
        private async verwq.bjepk HandleErrorAsync(System.Exception error, verwq.kymie<int> result, verwq.jaoyx context = null) {
            System.Exception failure = error;
            try {
                verwq.ataoz.knjmu(logger, Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - An exception occurred: {0}", new object[] { error });
                failure = verwq.lehsd.zkrzl(error);
                await verwq.emxwl.lvelb(InvalidateAsync(error, context), false);
            } finally {
                if (result != null) {
                    result.wruqv(failure);
                }
            }
        }

        /// <summary>
        /// Each pending receive result is told through caqxl before the shared receive source is
        /// cancelled; both queues are then emptied.
        /// </summary>
        private void CancelPendingRequests() {
            verwq.tgpzv.bowhn<verwq.nudin>(pendingReceives, pending => pending.ikaca.caqxl());
            receiveCancellation.cjxix();
            pendingReceives.Clear();
            activeRequests.Clear();
        }

        /// <summary>
        /// Replays queued receives until one posts a request, which sets receiveInProgress, or the
        /// queue is empty; results already completed are skipped. Example: three pending, the first
        /// served from buffered bytes and the second posting a request, leaves the third queued. A
        /// failure faults the result of the receive being processed.
        /// </summary>
        private async verwq.bjepk ProcessPendingReceivesAsync() {
            verwq.kymie<int> currentResult = null;
            System.Exception error = null;
            try {
                receiveInProgress = false;
                while (!receiveInProgress && pendingReceives.Count != 0) {
                    verwq.nudin pending = pendingReceives.Dequeue();
                    currentResult = pending.ikaca;
                    if (currentResult.rwmyu.IsCompleted) {
                        continue;
                    }
                    await verwq.emxwl.lvelb(kvpjx(pending.tdhgx, activeSchedule, pending.ikaca, pending.zlczr, pending.szdtn), false);
                }
            } catch (System.Exception ex) {
                error = ex;
            }
            if (error != null) {
                await verwq.emxwl.lvelb(HandleErrorAsync(error, currentResult), false);
            }
        }

        private static bool IsNonDataRequest(verwq.epoyt request) {
            return request.kdcym == false;
        }

        /// <summary>
        /// Each call gets its own result; the pooled message is returned through crwnw after lofvv
        /// runs it.
        /// </summary>
        private verwq.kpqvs<int> PostReceive(verwq.uqtlb<byte> buffer, verwq.nulls mode, verwq.ylvaa cancellation, System.TimeSpan timeout) {
            verwq.kymie<int> result = new verwq.kymie<int>();
            verwq.qkapx.SelfStartReceiveMessage message = receiveMessagePool.kezzq();
            message.Initialize(this, buffer, cancellation, timeout, result, receiveMessagePool);
            return nkuqy(message, result, mode);
        }

        /// <summary>
        /// True when currentBuffer still has unread bytes or a chunk is queued.
        /// </summary>
        private bool HasBufferedData() {
            return currentBuffer.lhica == false || receivedBuffers.Count > 0;
        }

        /// <summary>
        /// Also passes currentBufferOwner when it is rblyo, the value it holds between chunks.
        /// </summary>
        private void ReleaseBuffers() {
            verwq.vmmfo.kworm(currentBufferOwner);
            while (receivedBuffers.Count > 0) {
                verwq.vmmfo.kworm(receivedBuffers.Dequeue());
            }
        }

        private static verwq.eowzf CreateCloseNotifyAlert() {
            return new verwq.eowzf((verwq.ktsry) 1, (verwq.qibqy) 0);
        }

        /// <summary>
        /// Read through a delegate so ezrao gets the task stored at the moment it runs.
        /// </summary>
        private verwq.bjepk GetLastSendTask() {
            return lastSendTask.eziuk;
        }

        private void OnDataFlowFaulted(System.Exception error) {
            verwq.aontz.qevfo(delegate {
                wvhib(error);
            });
        }

        private void OnDataFlowCompleted() {
            verwq.aontz.qevfo(dchlq);
        }

        private verwq.bjepk GetActorNodeCompletion() {
            return actorNode.hptcb;
        }

        /// <summary>
        /// Each pool disposer is a separate method so qkgzi can run each through aontz.qevfo on its
        /// own.
        /// </summary>
        private void DisposeReceiveMessagePool() {
            receiveMessagePool.Dispose();
        }

        private void DisposeSendMessagePool() {
            sendMessagePool.Dispose();
        }

        private void DisposeReceiveRequestPool() {
            receiveRequestPool.Dispose();
        }

        private void DisposeSendRequestPool() {
            sendRequestPool.Dispose();
        }

        /// <summary>
        /// Wrapper matching the delegate shape ymywn expects.
        /// </summary>
        private verwq.bjepk CancelPending() {
            CancelPendingRequests();
            return verwq.wmimx.vbzpz;
        }

        /// <summary>
        /// Pairs the shared data-flow source with the source a request actually uses, which is
        /// either the same object or a linked one.
        /// </summary>
        private struct CancellationSources {
            private verwq.bhahd dataFlowSource;
            private verwq.bhahd combinedSource;
            public CancellationSources(verwq.bhahd dataFlowCts, verwq.bhahd combinedCts) {
                // Assigns all fields first, because a struct constructor must have every field
                // assigned before it can call the property setters.
                this = default(CancellationSources);
                if ((dataFlowCts == null ? 0 : 1) == 0) {
                    throw new System.ArgumentNullException("dataFlowCts");
                }
                CombinedSource = combinedCts;
                DataFlowSource = dataFlowCts;
            }

            public verwq.bhahd DataFlowSource {
                get
                {
                    return dataFlowSource;
                }
                private set
                {
                    dataFlowSource = value;
                }
            }

            public verwq.bhahd CombinedSource {
                get
                {
                    return combinedSource;
                }
                private set
                {
                    combinedSource = value;
                }
            }
        }

        /// <summary>
        /// Pooled actor message for one send. gmcrr leads to lofvv, which runs yyiqk and then
        /// crwnw; Initialize must run before posting.
        /// </summary>
        private class SelfStartSendMessage : verwq.ciuwt, verwq.homtl {
            private verwq.qkapx owner;
            private verwq.hvvkj sendInfo;
            private verwq.jndpj<verwq.kydfq> scheduleBefore;
            private verwq.jndpj<verwq.kydfq> scheduleAfter;
            private bool usesStateResult;
            private verwq.bhebc<verwq.qkapx.SelfStartSendMessage> pool;
            public verwq.bjepk gmcrr(verwq.xisai channel) {
                return channel.lofvv(this);
            }

            public verwq.sowvd ddgnz {
                get
                {
                    return verwq.sowvd.lbolw;
                }
            }

            public verwq.kymie<int> nhulc {
                get;
                private set;
            }

            /// <summary>
            /// The send is built with scheduleBefore combined with the current schedule via iyavf;
            /// only a successful send updates activeSchedule from scheduleAfter. Failures fault
            /// nhulc instead of propagating. With the shared state result, wjhci runs in every
            /// case.
            /// </summary>
            public async verwq.bjepk yyiqk() {
                try {
                    try {
                        owner.gjrow();
                        owner.rtbuh();
                        verwq.jndpj<verwq.kydfq> schedule = scheduleBefore.iyavf(owner.ogtab);
                        await verwq.emxwl.lvelb(owner.gkrtg(sendInfo, schedule, nhulc, verwq.ylvaa.eypts), false);
                        owner.activeSchedule = scheduleAfter.iyavf(owner.activeSchedule);
                    } catch (System.Exception ex) {
                        nhulc.wruqv(ex);
                    }
                } finally {
                    if (usesStateResult) {
                        owner.channelState.wjhci();
                    }
                }
            }

            public void Initialize(verwq.qkapx channel, verwq.hvvkj info, verwq.jndpj<verwq.kydfq> before, verwq.jndpj<verwq.kydfq> after, verwq.kymie<int> result, bool useStateResult, verwq.bhebc<verwq.qkapx.SelfStartSendMessage> messagePool) {
                owner = channel;
                sendInfo = info;
                scheduleBefore = before;
                scheduleAfter = after;
                nhulc = result;
                usesStateResult = useStateResult;
                pool = messagePool;
            }

            /// <summary>
            /// Clears references and returns the message to its pool only when echfn.ovzwf is set
            /// and a pool was given.
            /// </summary>
            public void crwnw() {
                owner = null;
                sendInfo = null;
                scheduleBefore = null;
                scheduleAfter = null;
                usesStateResult = false;
                if (verwq.echfn.ovzwf && pool != null) {
                    pool.mefov(this);
                }
                pool = null;
            }

            /// <summary>
            /// Context lofvv uses when this message's yyiqk fails.
            /// </summary>
            public verwq.jaoyx ckges() {
                return verwq.vpxfp.xvdhl;
            }
        }

        /// <summary>
        /// Pooled actor message for one receive; a receive that cannot start yet is queued in
        /// pendingReceives with the same result, so the caller's task completes when it is
        /// replayed.
        /// </summary>
        private class SelfStartReceiveMessage : verwq.ciuwt, verwq.homtl {
            private verwq.qkapx owner;
            private verwq.uqtlb<byte> buffer;
            private verwq.ylvaa cancellation;
            private System.TimeSpan timeout;
            private verwq.bhebc<verwq.qkapx.SelfStartReceiveMessage> pool;
            public verwq.bjepk gmcrr(verwq.xisai channel) {
                return channel.lofvv(this);
            }

            public verwq.sowvd ddgnz {
                get
                {
                    return verwq.sowvd.xgmdb;
                }
            }

            public verwq.kymie<int> nhulc {
                get;
                private set;
            }

            /// <summary>
            /// Failures fault nhulc and are rethrown, so lofvv also invalidates the channel for
            /// them.
            /// </summary>
            public verwq.bjepk yyiqk() {
                try {
                    owner.gjrow();
                    owner.ypoya();
                    if (owner.receiveInProgress) {
                        verwq.nudin pending = new verwq.nudin(buffer, nhulc, cancellation, timeout);
                        owner.pendingReceives.Enqueue(pending);
                        return verwq.wmimx.vbzpz;
                    }
                    return owner.kvpjx(buffer, owner.activeSchedule, nhulc, cancellation, timeout);
                } catch (System.Exception ex) {
                    nhulc.wruqv(ex);
                    throw ;
                }
            }

            public void Initialize(verwq.qkapx channel, verwq.uqtlb<byte> target, verwq.ylvaa token, System.TimeSpan receiveTimeout, verwq.kymie<int> result, verwq.bhebc<verwq.qkapx.SelfStartReceiveMessage> messagePool) {
                owner = channel;
                buffer = target;
                cancellation = token;
                timeout = receiveTimeout;
                nhulc = result;
                pool = messagePool;
            }

            /// <summary>
            /// Resets the buffer, token and timeout to their empty values before returning the
            /// message to its pool under the same condition as the send message.
            /// </summary>
            public void crwnw() {
                owner = null;
                buffer = verwq.uqtlb<byte>.rblyo;
                cancellation = verwq.ylvaa.eypts;
                timeout = System.TimeSpan.Zero;
                if (verwq.echfn.ovzwf && pool != null) {
                    pool.mefov(this);
                }
                pool = null;
            }

            /// <summary>
            /// Context lofvv uses when this message's yyiqk fails.
            /// </summary>
            public verwq.jaoyx ckges() {
                return verwq.vpxfp.bjbos;
            }
        }
    }
}
