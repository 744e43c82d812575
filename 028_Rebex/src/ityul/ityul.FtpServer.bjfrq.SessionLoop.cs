/*
 * Two resumable state machines on the session class drive its shutdown. eo waits for the task from
 * session.pwoev(arogt) and then for mbfgf.yaoei. ep runs the close sequence once the session
 * enters Closing. It calls owjsk on the session cancellation source, waits with a timeout for the
 * main and data tasks, awaits a chain of close steps, disposes three cancellation sources, then
 * marks the session Closed and signals mbfgf. Each yobwq call runs until an awaiter is still
 * pending, saves the awaiter and a resume number in fields, hands itself to the builder and
 * returns; the next call continues from the saved point. A final value of -2 means finished.
 */
#pragma warning disable CS1591, CS0419
using System;
using System.Collections.Generic;
using Rebex;
using Rebex.Net.Servers.Ftp;
namespace ityul
{
    internal partial class bjfrq : sujzw, acjei, nmgda, guldy
    {
        private partial struct eo : xzdsx
        {
            /// <summary>
            /// qkiku picks where to continue: 0 resumes after the first await, 1 after the second,
            /// and any other value starts from the top. Example: on the first call pwoev is still
            /// running, so 0 is stored and the call returns; the next call reads the saved awaiter
            /// and goes on to the second wait.
            /// </summary>
            void xzdsx.yobwq()
            {
                int state = this.qkiku;
                bjfrq session = this.qobrp;
                try
                {
                    qwejw<wfxiq> stateAwaiter;
                    if (state != 1)
                    {
                        uqire stopAwaiter;
                        if (state != 0)
                        {
                            // ckthk reports whether the awaited task is already done; if it is,
                            // execution continues in the same call without suspending.
                            stopAwaiter = tmirz.zamqo(session.pwoev(this.arogt), false).ckkmp();
                            if (!stopAwaiter.ckthk)
                            {
                                // The resume point and awaiter are stored before cyeuv is called,
                                // because the next yobwq call reads them from these fields.
                                this.qkiku = 0;
                                this.xobqa = stopAwaiter;
                                this.sksyl.cyeuv<uqire, bjfrq.eo>(ref stopAwaiter, ref this);
                                return;
                            }
                        }
                        else
                        {
                            // On resume the saved awaiter is taken and its field cleared; -1 marks
                            // the machine as running again.
                            stopAwaiter = this.xobqa;
                            this.xobqa = default(uqire);
                            this.qkiku = -1;
                        }

                        // Any exception raised while completing the first await reaches the catch
                        // below and is passed to the builder.
                        stopAwaiter.cbxnw();
                        // The second wait observes mbfgf.yaoei, a task producing a wfxiq value;
                        // this is the object that ep signals with kwxkp at the end of closing.
                        stateAwaiter = tmirz.ymuij<wfxiq>(session.mbfgf.yaoei, false).yflqa();
                        if (!stateAwaiter.gsjyo)
                        {
                            this.qkiku = 1;
                            this.dpjdy = stateAwaiter;
                            this.sksyl.cyeuv<qwejw<wfxiq>, bjfrq.eo>(ref stateAwaiter, ref this);
                            return;
                        }
                    }
                    else
                    {
                        stateAwaiter = this.dpjdy;
                        this.dpjdy = default(qwejw<wfxiq>);
                        this.qkiku = -1;
                    }

                    stateAwaiter.uzufi();
                }
                catch (System.Exception error)
                {
                    // -2 is the finished state. Errors from either wait are reported to the
                    // builder rather than thrown out of yobwq.
                    this.qkiku = -2;
                    this.sksyl.vnhtt(error);
                    return;
                }

                this.qkiku = -2;
                this.sksyl.cmxbb();
            }

            /// <summary>
            /// Forwards the state machine, received as an xzdsx, to the builder.
            /// </summary>
            [System.Diagnostics.DebuggerHidden]
            void xzdsx.nmrwm(xzdsx stateMachine)
            {
                this.sksyl.wdsxs(stateMachine);
            }
        }

        /// <summary>
        /// Close sequence for one session. swqgz holds the resume point (0–4 at the five awaits, -1
        /// running, -2 done). zlcrz is the builder, syhaa the session, and lwirr is passed on to
        /// session.wqzrz.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct ep : xzdsx
        {
            public int swqgz;
            public ilrrb zlcrz;
            public bjfrq syhaa;
            public bool lwirr;
            /// <summary>
            /// The four tasks are fields, not locals, because the catch that reports their faults
            /// can run after a resume at point 0, when the locals of the first call no longer
            /// exist.
            /// </summary>
            private yrpio mainTask;
            private yrpio firstDataTask;
            private yrpio secondDataTask;
            private yrpio waitTask;
            /// <summary>
            /// One awaiter slot serves all five suspension points, since only one await is pending
            /// at a time.
            /// </summary>
            private uqire pendingAwaiter;

            void xzdsx.yobwq()
            {
                int state = this.swqgz;
                bjfrq session = this.syhaa;
                try
                {
                    // A fresh call goes in only if pskue accepts the switch to Closing; otherwise
                    // the body is skipped and the machine completes at once. Resume points 0–4
                    // skip this check because the switch already succeeded on the first call.
                    if ((state >= 0 && state <= 4) || session.pskue(Rebex.Net.Servers.Ftp.FtpState.Closing))
                    {
                        try
                        {
                            try
                            {
                                // -1 means a fresh start; 0–4 name the await where the previous
                                // call suspended, and each block below runs only for points at or
                                // after it. Example: resuming at 2 skips preparation, the wait and
                                // the nkyil step, completes the wqzrz await, then continues with
                                // the data-channel steps.
                                int resumePoint = (state >= 0 && state <= 4) ? state : -1;
                                uqire awaiter = default(uqire);
                                if (resumePoint < 1)
                                {
                                    if (resumePoint < 0)
                                    {
                                        session.qosvq("Closing session.");
                                        // rjbrv is the session-wide cancellation source that is
                                        // disposed near the end; owjsk is called on it before the
                                        // tasks are gathered.
                                        session.rjbrv.owjsk();
                                        System.Collections.Generic.List<yrpio> tasks = new System.Collections.Generic.List<yrpio>();
                                        this.mainTask = null;
                                        this.firstDataTask = null;
                                        this.secondDataTask = null;
                                        this.waitTask = null;
                                        try
                                        {
                                            // The main task is waited on only when it exists and
                                            // tmirz.krump does not report it. The data tasks sjpol
                                            // and abpmz are added whenever they are set.
                                            if (session.vatio != null && !tmirz.krump(session.vatio))
                                            {
                                                this.mainTask = session.vatio;
                                                tasks.Add(this.mainTask);
                                            }

                                            if (session.jqceb.sjpol != null)
                                            {
                                                this.firstDataTask = session.jqceb.sjpol;
                                                tasks.Add(this.firstDataTask ?? prepw.petod);
                                            }

                                            if (session.jqceb.abpmz != null)
                                            {
                                                this.secondDataTask = session.jqceb.abpmz;
                                                tasks.Add(this.secondDataTask ?? prepw.petod);
                                            }

                                            // A single task is passed straight to muvfs; several
                                            // are first combined by prepw.rxkgf. Both use
                                            // zefjk.iicvl, and the catch below treats a timeout as
                                            // a timed-out wait. With no tasks, waitTask stays null
                                            // and the wait is skipped.
                                            if (tasks.Count == 1)
                                            {
                                                this.waitTask = lwnlm.muvfs(tasks[0], session.zefjk.iicvl);
                                            }
                                            else if (tasks.Count > 0)
                                            {
                                                this.waitTask = lwnlm.muvfs(prepw.rxkgf(tasks), session.zefjk.iicvl);
                                            }
                                        }
                                        catch (System.Exception error)
                                        {
                                            // A preparation error is logged and does not stop the
                                            // close; waitTask may then be null, which skips the
                                            // wait.
                                            session.ksppw("An error occurred while preparing session to close: {0}", error, true);
                                        }
                                    }

                                    // Entered when there is something to wait for, or when
                                    // resuming after that wait.
                                    if (resumePoint == 0 || this.waitTask != null)
                                    {
                                        try
                                        {
                                            if (resumePoint != 0)
                                            {
                                                awaiter = tmirz.zamqo(this.waitTask, false).ckkmp();
                                                if (!awaiter.ckthk)
                                                {
                                                    state = 0;
                                                    this.swqgz = 0;
                                                    this.pendingAwaiter = awaiter;
                                                    this.zlcrz.cyeuv<uqire, bjfrq.ep>(ref awaiter, ref this);
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                awaiter = this.pendingAwaiter;
                                                this.pendingAwaiter = default(uqire);
                                                state = -1;
                                                this.swqgz = -1;
                                            }

                                            awaiter.cbxnw();
                                        }
                                        catch (System.Exception waitError)
                                        {
                                            // After a failed or timed-out wait, each task that
                                            // tmirz.ohbzv reports is logged on its own line: as
                                            // canceled if wsigg is set, otherwise with its lfycx
                                            // error. The timeout message is used only when no task
                                            // was reported, and the generic message only when
                                            // neither applied.
                                            bool reported = false;
                                            if (this.mainTask != null && tmirz.ohbzv(this.mainTask))
                                            {
                                                if (this.mainTask.wsigg)
                                                {
                                                    session.qosvq("Main session task was canceled.");
                                                }
                                                else
                                                {
                                                    session.ksppw("Main session task ended with error: {0}", this.mainTask.lfycx, true);
                                                }

                                                reported = true;
                                            }

                                            if (this.firstDataTask != null && tmirz.ohbzv(this.firstDataTask))
                                            {
                                                if (this.firstDataTask.wsigg)
                                                {
                                                    session.qosvq("Data transfer task was canceled.");
                                                }
                                                else
                                                {
                                                    session.ksppw("Data transfer task ended with error: {0}", this.firstDataTask.lfycx, true);
                                                }

                                                reported = true;
                                            }

                                            if (this.secondDataTask != null && tmirz.ohbzv(this.secondDataTask))
                                            {
                                                if (this.secondDataTask.wsigg)
                                                {
                                                    session.qosvq("Data transfer task was canceled.");
                                                }
                                                else
                                                {
                                                    session.ksppw("Data transfer task ended with error: {0}", this.secondDataTask.lfycx, true);
                                                }

                                                reported = true;
                                            }

                                            if (!reported && this.waitTask.yvaod)
                                            {
                                                // A timeout is recognised either from the type of
                                                // the caught exception or by tslbe.gmltm applied to
                                                // the wait task's error.
                                                if (waitError is System.TimeoutException || tslbe.gmltm(this.waitTask.lfycx))
                                                {
                                                    session.qosvq("Waiting for session to stop timed out.");
                                                    reported = true;
                                                }
                                            }

                                            if (!reported)
                                            {
                                                session.ksppw("An error occurred while waiting for session to stop: {0}", waitError, false);
                                            }
                                        }
                                    }

                                    // The steps from here on run whether the wait succeeded,
                                    // failed or was skipped.
                                    session.gxnlp.Dispose();
                                    // The close steps run in strict order, each awaited before the
                                    // next: nkyil(true) at point 1, wqzrz(lwirr) at point 2, then
                                    // thiop(true) at point 3 only if sjpol is set, and tdtnc(true)
                                    // at point 4 only if abpmz is set.
                                    awaiter = tmirz.zamqo(session.nkyil(true), false).ckkmp();
                                    if (!awaiter.ckthk)
                                    {
                                        state = 1;
                                        this.swqgz = 1;
                                        this.pendingAwaiter = awaiter;
                                        this.zlcrz.cyeuv<uqire, bjfrq.ep>(ref awaiter, ref this);
                                        return;
                                    }
                                }
                                else if (resumePoint == 1)
                                {
                                    awaiter = this.pendingAwaiter;
                                    this.pendingAwaiter = default(uqire);
                                    state = -1;
                                    this.swqgz = -1;
                                }

                                // A fresh run and a resume at point 1 both arrive here holding the
                                // nkyil awaiter; cbxnw completes it before the next step starts.
                                if (resumePoint <= 1)
                                {
                                    awaiter.cbxnw();
                                    awaiter = tmirz.zamqo(session.wqzrz(this.lwirr), false).ckkmp();
                                    if (!awaiter.ckthk)
                                    {
                                        state = 2;
                                        this.swqgz = 2;
                                        this.pendingAwaiter = awaiter;
                                        this.zlcrz.cyeuv<uqire, bjfrq.ep>(ref awaiter, ref this);
                                        return;
                                    }
                                }
                                else if (resumePoint == 2)
                                {
                                    awaiter = this.pendingAwaiter;
                                    this.pendingAwaiter = default(uqire);
                                    state = -1;
                                    this.swqgz = -1;
                                }

                                if (resumePoint <= 2)
                                {
                                    awaiter.cbxnw();
                                    // sjpol and abpmz are read again from jqceb at this point, not
                                    // from the copies taken during preparation.
                                    if (session.jqceb.sjpol != null)
                                    {
                                        awaiter = tmirz.zamqo(session.thiop(true), false).ckkmp();
                                        if (!awaiter.ckthk)
                                        {
                                            state = 3;
                                            this.swqgz = 3;
                                            this.pendingAwaiter = awaiter;
                                            this.zlcrz.cyeuv<uqire, bjfrq.ep>(ref awaiter, ref this);
                                            return;
                                        }

                                        awaiter.cbxnw();
                                    }
                                }
                                else if (resumePoint == 3)
                                {
                                    // A resume at point 3 completes the thiop await, then falls
                                    // into the next block because 3 <= 3.
                                    awaiter = this.pendingAwaiter;
                                    this.pendingAwaiter = default(uqire);
                                    state = -1;
                                    this.swqgz = -1;
                                    awaiter.cbxnw();
                                }

                                if (resumePoint <= 3)
                                {
                                    if (session.jqceb.abpmz != null)
                                    {
                                        awaiter = tmirz.zamqo(session.tdtnc(true), false).ckkmp();
                                        if (!awaiter.ckthk)
                                        {
                                            state = 4;
                                            this.swqgz = 4;
                                            this.pendingAwaiter = awaiter;
                                            this.zlcrz.cyeuv<uqire, bjfrq.ep>(ref awaiter, ref this);
                                            return;
                                        }

                                        awaiter.cbxnw();
                                    }
                                }
                                else
                                {
                                    // Only resume point 4 reaches this branch.
                                    awaiter = this.pendingAwaiter;
                                    this.pendingAwaiter = default(uqire);
                                    state = -1;
                                    this.swqgz = -1;
                                    awaiter.cbxnw();
                                }

                                // Each dispose has its own try, so a failure is logged at Info and
                                // the other disposes still run: data channel, then control
                                // channel, then session.
                                try
                                {
                                    session.glxjd.Dispose();
                                }
                                catch (System.Exception error)
                                {
                                    session.tgynr(Rebex.LogLevel.Info, "Unable to dispose CancellationTokenSource for data channel: {0}", error, true);
                                }

                                try
                                {
                                    session.wrsed.Dispose();
                                }
                                catch (System.Exception error)
                                {
                                    session.tgynr(Rebex.LogLevel.Info, "Unable to dispose CancellationTokenSource for control channel: {0}", error, true);
                                }

                                try
                                {
                                    session.rjbrv.Dispose();
                                }
                                catch (System.Exception error)
                                {
                                    session.tgynr(Rebex.LogLevel.Info, "Unable to dispose CancellationTokenSource for session: {0}", error, true);
                                }

                                // Clearing the fields drops the task references the struct holds.
                                this.mainTask = null;
                                this.firstDataTask = null;
                                this.secondDataTask = null;
                                this.waitTask = null;
                            }
                            catch (System.Exception closeError)
                            {
                                // Any other error in the close sequence is logged and swallowed,
                                // so the finally below still marks the session Closed.
                                session.mgabo("An error occurred while closing session: {0}", closeError);
                            }
                        }
                        finally
                        {
                            // This finally also runs on every return that suspends at an await. In
                            // that case state is 0–4, so the Closed steps run only once the
                            // sequence has really ended, normally or through an exception.
                            if (state < 0)
                            {
                                try
                                {
                                    session.pskue(Rebex.Net.Servers.Ftp.FtpState.Closed);
                                    session.qosvq("Session closed.");
                                    session.htjxe(session.apwnd);
                                }
                                finally
                                {
                                    // The inner finally makes sure mbfgf receives kwxkp even if
                                    // the state change, the log call or htjxe throws.
                                    if (state < 0)
                                    {
                                        session.mbfgf.zrjgx(wfxiq.kwxkp);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (System.Exception error)
                {
                    // Reached by exceptions from pskue at entry or from the finally steps; they
                    // are handed to the builder.
                    this.swqgz = -2;
                    this.zlcrz.vnhtt(error);
                    return;
                }

                this.swqgz = -2;
                this.zlcrz.cmxbb();
            }

            [System.Diagnostics.DebuggerHidden]
            void xzdsx.nmrwm(xzdsx stateMachine)
            {
                this.zlcrz.wdsxs(stateMachine);
            }
        }
    }
}
#pragma warning restore
