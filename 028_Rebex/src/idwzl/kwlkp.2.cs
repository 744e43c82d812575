/*
 * Runs an SFTP subsystem on top of an SSH channel. qdodd hands each incoming data chunk to hrnsu,
 * and if that throws it starts a stop; gxttu forwards an end-of-file marker the same way. A stop
 * (rbuis, or a failure in qdodd) goes through the al state machine: it cancels the processing
 * loops, waits for them, closes every handle recorded in the shared zknbg list, and then closes
 * the channel otzoy. Open handles are vqeaq objects kept by index in zknbg, and that list is only
 * read or changed under its own lock. The am, an and ao machines decode a handle or a 64-bit value
 * from a request reader and send an error reply when the value is unusable; dopjd and ekmdp hand
 * pooled byte arrays back to mprbi.ssmuc.
 */
using hyohg = System.Threading.CancellationToken;
using bcxzt = Rebex.Unit;
using idwzl.kjyco;
using idwzl.owpcl;
using idwzl;

namespace idwzl
{
    internal partial class kwlkp : rkysm, dfofa
    {
        /// <summary>
        /// Hands one incoming chunk to hrnsu and returns the completed task dwxsl.xyvaa on every
        /// path except one. That exception is when hrnsu throws: the error is logged and swallowed,
        /// and the returned task is built from a stop with reason hxcrx chained to the closure's
        /// ejkzo continuation, so the caller only sees the failure through that task.
        /// </summary>
        public uasit qdodd(supgy<byte> data)
        {
            System.Action<uasit> continuation = null;
            // The closure object carries any exception caught below (oheov) to the continuation
            // built from its ejkzo method.
            kwlkp.dvoha closure = new kwlkp.dvoha();
            // An empty chunk (ffiau) is logged and dropped before the counter is touched or hrnsu
            // sees it.
            if (data.ffiau)
            {
                djzyp.ohjyy((Rebex.LogLevel)20, "Sftp.ProcessAsync received empty data. Data ignored.");
                return dwxsl.xyvaa;
            }
            // Once a stop has been requested (sogpt.rafix), incoming data is logged and thrown
            // away, so nothing reaches hrnsu during shutdown.
            if (sogpt.rafix)
            {
                djzyp.ohjyy((Rebex.LogLevel)20, "Sftp Stop requested. Data in Process method ignored.");
                return dwxsl.xyvaa;
            }
            // Lowers the shared counter sbhmi by the chunk length before processing; a 32768-byte
            // chunk subtracts 32768, even if hrnsu then fails.
            tykov(-data.ncwsp);
            // Reset so that a null after the try means hrnsu returned normally.
            closure.oheov = null;
            try
            {
                hrnsu.edijn(data);
            }
            catch (System.Exception ex)
            {
                closure.oheov = ex;
                ymyvu("An error occurred while running Sftp.ProcessAsync method: {0}", ex);
            }
            // A non-null oheov means hrnsu threw, so the subsystem is stopped instead of carrying
            // on with broken state.
            if ((object)closure.oheov != null)
            {
                uasit stopTask = cibgh.ormnz(cpjey(kwlkp.fyqjv.hxcrx));
                if ((object)continuation == null)
                {
                    continuation = new System.Action<uasit>(closure.ejkzo);
                }
                return cibgh.mnefh(cibgh.sluwc(stopTask, continuation));
            }
            return dwxsl.xyvaa;
        }
        /// <summary>
        /// Starts the bk state machine with this instance and the given token. The state begins at
        /// -1 (not suspended), and the caller gets the builder's ncqnt task, which completes when
        /// the machine finishes. fjvuz, yzikl and vqeaq.fkkzw follow the same pattern.
        /// </summary>
        [System.Diagnostics.DebuggerStepThroughAttribute]
        [bnbfj(typeof(kwlkp.bk))]
        private uasit hwdxz(hyohg token)
        {
            kwlkp.bk stateMachine = default;
            stateMachine.bcciz = this;
            stateMachine.pikzl = token;
            stateMachine.ruopv = qpizq.qidcn();
            stateMachine.ocrym = -1;
            qpizq builder = stateMachine.ruopv;
            // czbgi runs the machine on the calling thread until its first await that has not
            // completed. The struct is passed by ref so the builder works on this copy and not a
            // detached one.
            builder.czbgi<kwlkp.bk>(ref stateMachine);
            return stateMachine.ruopv.ncqnt;
        }
        /// <summary>
        /// Returns the pooled arrays behind data to mprbi.ssmuc. buffers is scratch space: it is
        /// cleared on entry and exit, so whatever the caller put in it is discarded. When
        /// releaseLast is false, the array of the last segment is handled separately and is not
        /// returned along with the others.
        /// </summary>
        private static void dopjd(supgy<byte> data, tcgun<byte[]> buffers, bool releaseLast)
        {
            buffers.qvxcr();
            // Cases: empty data returns nothing. A single-array chunk (vbzsk) with releaseLast
            // false also returns nothing. A single-array chunk with releaseLast true returns just
            // its ayntb array.
            if (data.ffiau || !releaseLast && data.vbzsk)
            {
                return;
            }
            if (data.vbzsk)
            {
                mprbi.ssmuc.sqbfr(data.ayntb);
                return;
            }
            // In the multi-segment case ekmdp fills buffers with every non-empty leaf array and
            // reports the last leaf's array separately.
            byte[] last = ekmdp(data, buffers);
            if (!releaseLast)
            {
                // With releaseLast false, last is passed to cqgfx on buffers before the release
                // loop runs.
                buffers.cqgfx(last);
            }
            foreach (byte[] buffer in buffers)
            {
                mprbi.ssmuc.sqbfr(buffer);
            }
            buffers.qvxcr();
        }
        /// <summary>
        /// Walks the segment tree depth-first, recursing into segments that have uoxsv set. It adds
        /// every non-empty leaf array to buffers and returns the array of the last leaf visited,
        /// even when that leaf is empty. Example: leaves [A, B-empty] give buffers {A} and return
        /// B's array. With no segments it returns null.
        /// </summary>
        private static byte[] ekmdp(supgy<byte> data, tcgun<byte[]> buffers)
        {
            byte[] last = null;
            foreach (supgy<byte> segment in data.kaluu)
            {
                if (segment.uoxsv)
                {
                    last = ekmdp(segment, buffers);
                }
                else
                {
                    // Empty leaves are never added to buffers, but they can still become the
                    // returned last array.
                    if (!segment.ffiau)
                    {
                        buffers.ymtix(segment.ayntb);
                    }
                    last = segment.ayntb;
                }
            }
            return last;
        }
        private void tykov(int delta)
        {
            // Interlocked.Add keeps concurrent adjustments from different threads from overwriting
            // each other's updates.
            System.Threading.Interlocked.Add(ref sbhmi, delta);
        }
        /// <summary>
        /// Handles end of file from the channel. If the jcegf task has not completed yet, a warning
        /// is logged at level 40, but the EOF marker jyiin is still passed to hrnsu. The method
        /// returns dwxsl.jtzzd rather than xyvaa.
        /// </summary>
        public uasit gxttu()
        {
            djzyp.ohjyy((Rebex.LogLevel)20, "Sftp.IAsyncSubSystem.EndOfFileAsync called.");
            if (!((uasit)jcegf.rwslw).IsCompleted)
            {
                djzyp.ohjyy((Rebex.LogLevel)40, "Ssh Channel EOF received in invalid state. EOF ignored.");
            }
            hrnsu.edijn(supgy<byte>.jyiin);
            return dwxsl.jtzzd;
        }
        /// <summary>
        /// Requests a stop with reason vdngh and returns the resulting task, through the same cpjey
        /// path qdodd uses on failure.
        /// </summary>
        public uasit rbuis()
        {
            djzyp.ohjyy((Rebex.LogLevel)20, "Sftp.IAsyncSubSystem.StopAsync called.");
            return cibgh.ormnz(cpjey(kwlkp.fyqjv.vdngh));
        }
        [System.Diagnostics.DebuggerStepThroughAttribute]
        [bnbfj(typeof(kwlkp.bl))]
        public uasit fjvuz()
        {
            kwlkp.bl stateMachine = default;
            stateMachine.lmezm = this;
            stateMachine.jtzvl = qpizq.qidcn();
            stateMachine.ziqhc = -1;
            qpizq builder = stateMachine.jtzvl;
            builder.czbgi<kwlkp.bl>(ref stateMachine);
            return stateMachine.jtzvl.ncqnt;
        }
        [System.Diagnostics.DebuggerStepThroughAttribute]
        [bnbfj(typeof(kwlkp.bm))]
        protected virtual uasit yzikl()
        {
            kwlkp.bm stateMachine = default;
            stateMachine.mgxog = this;
            stateMachine.ilfxn = qpizq.qidcn();
            stateMachine.zoccz = -1;
            qpizq builder = stateMachine.ilfxn;
            builder.czbgi<kwlkp.bm>(ref stateMachine);
            return stateMachine.ilfxn.ncqnt;
        }
        /// <summary>
        /// Calls to this method are removed from builds without DEBUG defined. When they remain, it
        /// throws ObjectDisposedException once qjwyj is positive.
        /// </summary>
        [System.Diagnostics.ConditionalAttribute("DEBUG")]
        protected void ohhju()
        {
            if (qjwyj > 0)
            {
                throw new System.ObjectDisposedException("Sftp");
            }
        }
        public void uopgs(string text, int first, int second)
        {
        }
        /// <summary>
        /// Runs hwdxz bound to kjdmf, the source that the stop sequence cancels first (logged as
        /// processLoopsCts).
        /// </summary>
        private uasit cwxhm()
        {
            return hwdxz(kjdmf.Token);
        }
        /// <summary>
        /// Runs poyyx bound to trjll, which the stop sequence cancels only after the kjdmf loop has
        /// ended (logged as sendLoopsCts).
        /// </summary>
        private uasit irqmm()
        {
            return poyyx(trjll.Token);
        }
        private static readonly char[] keauf = new char[] { ',' };
        private static readonly vdguj<byte[]> qguly = new vdguj<byte[]>(new System.Func<byte[]>(oouyq), (cmzqw)2);
        /// <summary>
        /// Thrown by the am lookup when a handle is requested after the subsystem has been closed.
        /// </summary>
        private class tnxnv : System.Exception
        {
            public tnxnv(string message): base(message)
            {
            }
        }
        /// <summary>
        /// One open handle: its index, its path, two flags, and a directory object (zkooi) or a
        /// file object (rvbxl). The constructor rejects a null path and requires at least one of
        /// the two objects. zfjha starts at 0 for a handle with a file and stays null for a
        /// directory-only handle.
        /// </summary>
        internal class vqeaq
        {
            public vqeaq(int index, string path, klxfn directory, yxezf file, bool firstFlag, bool secondFlag)
            {
                if (path == null)
                {
                    throw new System.ArgumentNullException("path");
                }
                if ((object)directory == null && (object)file == null)
                {
                    throw new System.ArgumentException("Missing handle.");
                }
                afysn = index;
                yermn = path;
                zkooi = directory;
                rvbxl = file;
                if ((object)file != null)
                {
                    zfjha = new System.Nullable<long>(0L);
                }
                rxksk = firstFlag;
                jsddj = secondFlag;
            }
            /// <summary>
            /// Closes this handle asynchronously through the ak machine, passing flag to the
            /// directory's or file's close call.
            /// </summary>
            [System.Diagnostics.DebuggerStepThroughAttribute]
            [bnbfj(typeof(kwlkp.vqeaq.ak))]
            public uasit fkkzw(bool flag)
            {
                kwlkp.vqeaq.ak stateMachine = default;
                stateMachine.handle = this;
                stateMachine.flag = flag;
                stateMachine.builder = qpizq.qidcn();
                stateMachine.state = -1;
                qpizq builder = stateMachine.builder;
                builder.czbgi<kwlkp.vqeaq.ak>(ref stateMachine);
                return stateMachine.builder.ncqnt;
            }
            /// <summary>
            /// Passes value to the file object when there is one, otherwise to the directory
            /// object. It then clears zfjha to null, so a file handle no longer carries its 0 start
            /// value after this call.
            /// </summary>
            public void pfbnh(cscfr value)
            {
                if ((object)rvbxl != null)
                {
                    ((mpret)rvbxl).qpdmc(value);
                }
                else
                {
                    zkooi.yloag(value);
                }
                zfjha = default(System.Nullable<long>);
            }
            public readonly int afysn;
            public readonly string yermn;
            public readonly bool rxksk;
            public readonly bool jsddj;
            /// <summary>
            /// Nullable long position-like value: 0 for new file handles, null for directory
            /// handles and after pfbnh.
            /// </summary>
            public System.Nullable<long> zfjha;
            public readonly klxfn zkooi;
            public readonly yxezf rvbxl;
            /// <summary>
            /// Close machine for vqeaq. A directory-only handle closes synchronously through onnun.
            /// A file handle awaits edkoi(flag) without capturing the context; if that is still
            /// running, the machine saves the awaiter, sets state 0 and returns, and yxnvw resumes
            /// it in the state 0 branch. wreoy surfaces any close failure, which faults the builder
            /// through iyyyy. The final state is -2 in both outcomes.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
            internal struct ak : qezrr
            {
                void qezrr.kxmwl()
                {
                    try
                    {
                        bgolj closeAwaiter;
                        if (state != 0)
                        {
                            // The file object takes precedence; the directory is only used when
                            // there is no file, and the constructor guarantees one of the two
                            // exists.
                            if ((object)handle.rvbxl == null)
                            {
                                handle.zkooi.onnun(flag);
                            }
                            else
                            {
                                closeAwaiter = cibgh.qxheh(((mpret)handle.rvbxl).edkoi(flag), false).hwdiv();
                                if (!closeAwaiter.yxahr)
                                {
                                    state = 0;
                                    awaiter = closeAwaiter;
                                    builder.yxnvw<bgolj, kwlkp.vqeaq.ak>(ref closeAwaiter, ref this);
                                    return;
                                }
                                closeAwaiter.wreoy();
                            }
                        }
                        else
                        {
                            closeAwaiter = awaiter;
                            awaiter = default(bgolj);
                            state = -1;
                            closeAwaiter.wreoy();
                        }
                    }
                    catch (System.Exception ex)
                    {
                        state = -2;
                        builder.iyyyy(ex);
                        return;
                    }
                    state = -2;
                    builder.kwjrv();
                }
                [System.Diagnostics.DebuggerHiddenAttribute]
                void qezrr.nawmo(qezrr stateMachine)
                {
                    builder.duako(stateMachine);
                }
                public int state;
                public qpizq builder;
                public kwlkp.vqeaq handle;
                public bool flag;
                private bgolj awaiter;
                private object stack;
            }
        }
        /// <summary>
        /// Stop sequence. States: -1 running, 0 waiting for another caller's stop, 1 waiting for
        /// the processing loop usjra, 2 for the send loop hyjyq, 3 for a handle close, 4 for the
        /// channel close, -2 done. Each step's error is logged and does not prevent the next step.
        /// releaseOnExit is set to false just before every suspension, so the finally blocks do not
        /// release the lock or signal completion while the machine is only paused.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct al : qezrr
        {
            void qezrr.kxmwl()
            {
                bool releaseOnExit = true;
                try
                {
                    bool runStop;
                    tcduh<bcxzt> stateAwaiter;
                    // Resuming in states 1 to 4 means this call already owns the stop, so gdbqo is
                    // not asked again.
                    if (dsodd >= 1 && dsodd <= 4)
                    {
                        runStop = true;
                    }
                    else if (dsodd == 0)
                    {
                        stateAwaiter = stopAwaiter;
                        stopAwaiter = default(tcduh<bcxzt>);
                        dsodd = -1;
                        stateAwaiter.qczln();
                        runStop = false;
                    }
                    else
                    {
                        // gdbqo decides whether this call performs the stop. A caller that loses
                        // waits for zvgei to be signalled and then finishes without stopping. With
                        // reason widyl or wpmzu, a losing caller returns at once without waiting.
                        runStop = uydkv.sogpt.gdbqo();
                        if (!runStop && srewr != kwlkp.fyqjv.widyl && srewr != kwlkp.fyqjv.wpmzu)
                        {
                            stateAwaiter = cibgh.gkcfi<bcxzt>(uydkv.zvgei.rwslw, false).totec();
                            if (!stateAwaiter.ykwfe)
                            {
                                dsodd = 0;
                                stopAwaiter = stateAwaiter;
                                hyksm.yxnvw<tcduh<bcxzt>, kwlkp.al>(ref stateAwaiter, ref this);
                                releaseOnExit = false;
                                return;
                            }
                            stateAwaiter.qczln();
                        }
                    }
                    if (runStop)
                    {
                        try
                        {
                            try
                            {
                                // Every step checks for -1 (first pass) or its own resume state.
                                // For example, resuming in state 2 skips both cancellations and
                                // the usjra wait, finishes the hyjyq wait, sets -1, and then goes
                                // on to the handle snapshot.
                                if (dsodd == -1)
                                {
                                    try
                                    {
                                        uydkv.kjdmf.Cancel();
                                    }
                                    catch (System.Exception cancelError)
                                    {
                                        uydkv.ymyvu("Error while calling processLoopsCts.Cancel: {0}", cancelError);
                                    }
                                }
                                // With reason widyl the processing-loop task usjra is never
                                // awaited; any other reason waits for it after cancelling kjdmf.
                                if ((dsodd == -1 && srewr != kwlkp.fyqjv.widyl) || dsodd == 1)
                                {
                                    try
                                    {
                                        bgolj processAwaiter;
                                        if (dsodd != 1)
                                        {
                                            processAwaiter = cibgh.qxheh(uydkv.usjra, false).hwdiv();
                                            if (!processAwaiter.yxahr)
                                            {
                                                dsodd = 1;
                                                awaiter = processAwaiter;
                                                hyksm.yxnvw<bgolj, kwlkp.al>(ref processAwaiter, ref this);
                                                releaseOnExit = false;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            processAwaiter = awaiter;
                                            awaiter = default(bgolj);
                                            dsodd = -1;
                                        }
                                        processAwaiter.wreoy();
                                    }
                                    catch (System.Exception processError)
                                    {
                                        uydkv.ymyvu("Error while waiting for ProcessingLoop task: {0}", processError);
                                    }
                                }
                                if (dsodd == -1)
                                {
                                    try
                                    {
                                        uydkv.trjll.Cancel();
                                    }
                                    catch (System.Exception cancelError)
                                    {
                                        uydkv.ymyvu("Error while calling sendLoopsCts.Cancel: {0}", cancelError);
                                    }
                                }
                                // With reason wpmzu the send-loop task hyjyq is never awaited.
                                if ((dsodd == -1 && srewr != kwlkp.fyqjv.wpmzu) || dsodd == 2)
                                {
                                    try
                                    {
                                        bgolj sendAwaiter;
                                        if (dsodd != 2)
                                        {
                                            sendAwaiter = cibgh.qxheh(uydkv.hyjyq, false).hwdiv();
                                            if (!sendAwaiter.yxahr)
                                            {
                                                dsodd = 2;
                                                awaiter = sendAwaiter;
                                                hyksm.yxnvw<bgolj, kwlkp.al>(ref sendAwaiter, ref this);
                                                releaseOnExit = false;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            sendAwaiter = awaiter;
                                            awaiter = default(bgolj);
                                            dsodd = -1;
                                        }
                                        sendAwaiter.wreoy();
                                    }
                                    catch (System.Exception sendError)
                                    {
                                        uydkv.ymyvu("Error while waiting for SendLoop task: {0}", sendError);
                                    }
                                }
                                // Copies zknbg under its lock so the slow closes below run outside
                                // the lock and do not see later changes to the list. Because no
                                // await happens here, releaseOnExit is true and the lock is
                                // released right after the copy.
                                if (dsodd == -1)
                                {
                                    lockTaken = false;
                                    try
                                    {
                                        System.Threading.Monitor.Enter((object)(lockTarget = uydkv.zknbg), ref lockTaken);
                                        handleSnapshot = uydkv.zknbg.ToArray();
                                    }
                                    finally
                                    {
                                        if (releaseOnExit && lockTaken)
                                        {
                                            System.Threading.Monitor.Exit((object)lockTarget);
                                        }
                                    }
                                }
                                if (dsodd != 4)
                                {
                                    if (dsodd != 3)
                                    {
                                        handles = handleSnapshot;
                                        index = 0;
                                    }
                                    // handles and index are fields, so after a suspended close
                                    // (state 3) the loop resumes at the same handle and moves on
                                    // to the next one. Null slots are skipped.
                                    for (; index < handles.Length; index++)
                                    {
                                        if (dsodd != 3)
                                        {
                                            currentHandle = handles[index];
                                            if (currentHandle == null)
                                            {
                                                continue;
                                            }
                                        }
                                        try
                                        {
                                            bgolj closeAwaiter;
                                            if (dsodd != 3)
                                            {
                                                closeAwaiter = cibgh.qxheh(currentHandle.fkkzw(false), false).hwdiv();
                                                if (!closeAwaiter.yxahr)
                                                {
                                                    dsodd = 3;
                                                    awaiter = closeAwaiter;
                                                    hyksm.yxnvw<bgolj, kwlkp.al>(ref closeAwaiter, ref this);
                                                    releaseOnExit = false;
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                closeAwaiter = awaiter;
                                                awaiter = default(bgolj);
                                                dsodd = -1;
                                            }
                                            closeAwaiter.wreoy();
                                        }
                                        catch (System.Exception closeError)
                                        {
                                            uydkv.drdon(closeError);
                                            uydkv.ymyvu("Error while closing file system handle: {0}", closeError);
                                        }
                                    }
                                }
                                try
                                {
                                    bgolj channelAwaiter;
                                    if (dsodd != 4)
                                    {
                                        // A null channel skips the close; eqovk is given a null
                                        // optional value.
                                        channel = uydkv.otzoy;
                                        if ((object)channel != null)
                                        {
                                            channelAwaiter = cibgh.qxheh(uydkv.otzoy.eqovk(default(System.Nullable<int>)), false).hwdiv();
                                            if (!channelAwaiter.yxahr)
                                            {
                                                dsodd = 4;
                                                awaiter = channelAwaiter;
                                                hyksm.yxnvw<bgolj, kwlkp.al>(ref channelAwaiter, ref this);
                                                releaseOnExit = false;
                                                return;
                                            }
                                            channelAwaiter.wreoy();
                                        }
                                    }
                                    else
                                    {
                                        channelAwaiter = awaiter;
                                        awaiter = default(bgolj);
                                        dsodd = -1;
                                        channelAwaiter.wreoy();
                                    }
                                }
                                catch (System.Exception channelError)
                                {
                                    // An SshException with efcut set is not logged; any other
                                    // channel-close error is logged.
                                    Rebex.Net.SshException sshError = channelError as Rebex.Net.SshException;
                                    if (sshError == null || !sshError.efcut)
                                    {
                                        uydkv.ymyvu("Error while closing SSH channel: {0}", channelError);
                                    }
                                }
                            }
                            catch (System.Exception stopError)
                            {
                                uydkv.ymyvu("Sftp.StopAsync finished with error: {0}", stopError);
                            }
                        }
                        finally
                        {
                            // Runs only when the machine is finishing, not when it is suspending.
                            // It calls cunss on jcegf, signals zvgei so callers waiting in state 0
                            // resume, and logs the stop reason.
                            if (releaseOnExit)
                            {
                                uydkv.jcegf.cunss();
                                uydkv.zvgei.nitcy(bcxzt.Value);
                                uydkv.djzyp.wnrlr((Rebex.LogLevel)20, "Sftp.StopSftpCoreAsync finished (source: {0}).", (object)srewr);
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // Errors that escape the logged steps, such as a fault while waiting on zvgei,
                    // fault the stop task.
                    dsodd = -2;
                    hyksm.iyyyy(ex);
                    return;
                }
                dsodd = -2;
                hyksm.kwjrv();
            }
            [System.Diagnostics.DebuggerHiddenAttribute]
            void qezrr.nawmo(qezrr stateMachine)
            {
                hyksm.duako(stateMachine);
            }
            public int dsodd;
            public qpizq hyksm;
            public kwlkp uydkv;
            public kwlkp.fyqjv srewr;
            public kwlkp.vqeaq[] handleSnapshot;
            public kwlkp.vqeaq currentHandle;
            public hapfl channel;
            public bool lockTaken;
            private tcduh<bcxzt> stopAwaiter;
            private object stack;
            private bgolj awaiter;
            public System.Collections.Generic.List<kwlkp.vqeaq> lockTarget;
            public kwlkp.vqeaq[] handles;
            public int index;
        }
        /// <summary>
        /// Reads a handle from request reader ibnho. Only a length of 4 is accepted, followed by an
        /// index into zknbg that is looked up under the list's lock. If eyqpr is set, the slot is
        /// nulled, so later lookups of that index fail. A wrong length, an out-of-range index or an
        /// empty slot sends "Invalid handle." through tkace with eisrv and returns null. Example:
        /// length 4, index 2, two entries in the list gives out of range, so an error is sent and
        /// null returned.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct am : qezrr
        {
            void qezrr.kxmwl()
            {
                kwlkp.vqeaq result = null;
                try
                {
                    bgolj errorAwaiter;
                    if (syfhk != 0)
                    {
                        handleLength = ibnho.tgshv();
                        if (handleLength == 4)
                        {
                            int handleIndex = ibnho.tgshv();
                            System.Collections.Generic.List<kwlkp.vqeaq> lockTarget = xyvbw.zknbg;
                            bool lockTaken = false;
                            try
                            {
                                System.Threading.Monitor.Enter((object)lockTarget, ref lockTaken);
                                // The closed check runs under the same lock the stop sequence uses
                                // for its snapshot, so a lookup cannot take a handle after a stop
                                // has been flagged; in that case tnxnv faults the task instead of
                                // sending an error reply.
                                if (xyvbw.sogpt.rafix)
                                {
                                    throw new kwlkp.tnxnv("SFTP subsystem already closed.");
                                }
                                if (handleIndex >= 0 && handleIndex < xyvbw.zknbg.Count)
                                {
                                    result = xyvbw.zknbg[handleIndex];
                                    if (result != null && eyqpr)
                                    {
                                        xyvbw.zknbg[handleIndex] = null;
                                    }
                                }
                            }
                            finally
                            {
                                if (lockTaken)
                                {
                                    System.Threading.Monitor.Exit((object)lockTarget);
                                }
                            }
                        }
                        if (result == null)
                        {
                            errorAwaiter = cibgh.qxheh(xyvbw.tkace(eisrv, undhu.tscgu, "Invalid handle."), false).hwdiv();
                            if (!errorAwaiter.yxahr)
                            {
                                // State 0 means the error reply is still being sent; on resume
                                // wreoy surfaces any send failure, and the result stays null.
                                syfhk = 0;
                                awaiter = errorAwaiter;
                                typwp.xauhw<bgolj, kwlkp.am>(ref errorAwaiter, ref this);
                                return;
                            }
                            errorAwaiter.wreoy();
                        }
                    }
                    else
                    {
                        errorAwaiter = awaiter;
                        awaiter = default(bgolj);
                        syfhk = -1;
                        errorAwaiter.wreoy();
                    }
                }
                catch (System.Exception ex)
                {
                    syfhk = -2;
                    typwp.doogj(ex);
                    return;
                }
                syfhk = -2;
                typwp.hmcst(result);
            }
            [System.Diagnostics.DebuggerHiddenAttribute]
            void qezrr.nawmo(qezrr stateMachine)
            {
                typwp.epzzp(stateMachine);
            }
            public int syfhk;
            public ezwvc<kwlkp.vqeaq> typwp;
            public kwlkp xyvbw;
            public hhquf ibnho;
            public int eisrv;
            public bool eyqpr;
            public int handleLength;
            private bgolj awaiter;
            private object stack;
        }
        /// <summary>
        /// Looks up a handle through guglr with false and accepts only file handles. A null lookup
        /// result or a handle with a file object is returned as is. A directory-only handle gets a
        /// "Not a file handle." error through tkace with fesrg and returns null. States 0 and 1 are
        /// the suspended lookup and the suspended error send.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct an : qezrr
        {
            void qezrr.kxmwl()
            {
                kwlkp.vqeaq result = null;
                try
                {
                    bgolj notFileAwaiter;
                    if (mxxky != 1)
                    {
                        tcduh<kwlkp.vqeaq> lookupAwaiter;
                        if (mxxky != 0)
                        {
                            lookupAwaiter = cibgh.gkcfi<kwlkp.vqeaq>(dnyam.guglr(xqnoj, fesrg, false), false).totec();
                            if (!lookupAwaiter.ykwfe)
                            {
                                mxxky = 0;
                                handleAwaiter = lookupAwaiter;
                                mflfl.xauhw<tcduh<kwlkp.vqeaq>, kwlkp.an>(ref lookupAwaiter, ref this);
                                return;
                            }
                        }
                        else
                        {
                            lookupAwaiter = handleAwaiter;
                            handleAwaiter = default(tcduh<kwlkp.vqeaq>);
                            mxxky = -1;
                        }
                        handle = lookupAwaiter.qczln();
                        // A null handle passes through unchanged here, with no second error sent.
                        if (handle == null || (object)handle.rvbxl != null)
                        {
                            result = handle;
                        }
                        else
                        {
                            notFileAwaiter = cibgh.qxheh(dnyam.tkace(fesrg, undhu.tscgu, "Not a file handle."), false).hwdiv();
                            if (!notFileAwaiter.yxahr)
                            {
                                mxxky = 1;
                                errorAwaiter = notFileAwaiter;
                                mflfl.xauhw<bgolj, kwlkp.an>(ref notFileAwaiter, ref this);
                                return;
                            }
                            notFileAwaiter.wreoy();
                        }
                    }
                    else
                    {
                        notFileAwaiter = errorAwaiter;
                        errorAwaiter = default(bgolj);
                        mxxky = -1;
                        notFileAwaiter.wreoy();
                    }
                }
                catch (System.Exception ex)
                {
                    mxxky = -2;
                    mflfl.doogj(ex);
                    return;
                }
                mxxky = -2;
                mflfl.hmcst(result);
            }
            [System.Diagnostics.DebuggerHiddenAttribute]
            void qezrr.nawmo(qezrr stateMachine)
            {
                mflfl.epzzp(stateMachine);
            }
            public int mxxky;
            public ezwvc<kwlkp.vqeaq> mflfl;
            public kwlkp dnyam;
            public hhquf xqnoj;
            public int fesrg;
            private tcduh<kwlkp.vqeaq> handleAwaiter;
            private object stack;
            private bgolj errorAwaiter;
            public kwlkp.vqeaq handle;
        }
        /// <summary>
        /// Reads a 64-bit value through ulxxb and returns it when it is zero or more. A negative
        /// value sends the kzrwi message through tkace with elsqi and returns -1. Example: -5
        /// produces an error reply and a result of -1; 7 is returned as 7.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct ao : qezrr
        {
            void qezrr.kxmwl()
            {
                long result = -1L;
                try
                {
                    bgolj errorAwaiter;
                    if (qfqxq != 0)
                    {
                        handleId = klfkp.ulxxb();
                        if (handleId >= 0L)
                        {
                            result = handleId;
                        }
                        else
                        {
                            errorAwaiter = cibgh.qxheh(wmbzb.tkace(elsqi, undhu.tscgu, kzrwi), false).hwdiv();
                            if (!errorAwaiter.yxahr)
                            {
                                qfqxq = 0;
                                awaiter = errorAwaiter;
                                wjozn.xauhw<bgolj, kwlkp.ao>(ref errorAwaiter, ref this);
                                return;
                            }
                            errorAwaiter.wreoy();
                        }
                    }
                    else
                    {
                        errorAwaiter = awaiter;
                        awaiter = default(bgolj);
                        qfqxq = -1;
                        errorAwaiter.wreoy();
                    }
                }
                catch (System.Exception ex)
                {
                    qfqxq = -2;
                    wjozn.doogj(ex);
                    return;
                }
                qfqxq = -2;
                wjozn.hmcst(result);
            }
            [System.Diagnostics.DebuggerHiddenAttribute]
            void qezrr.nawmo(qezrr stateMachine)
            {
                wjozn.epzzp(stateMachine);
            }
            public int qfqxq;
            public ezwvc<long> wjozn;
            public kwlkp wmbzb;
            public hhquf klfkp;
            public int elsqi;
            public long handleId;
            private bgolj awaiter;
            private object stack;
        }
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private partial struct ap : qezrr
        {
            public int msjjt;
            public ezwvc<bool> rpmin;
            public kwlkp wxawg;
            public hhquf ghzdu;
            public snvpx dqkrf;
            public int zsgjd;
            public uasit cbchz;
            private bgolj nncmn;
            private object jijwb;
        }
    }
}
