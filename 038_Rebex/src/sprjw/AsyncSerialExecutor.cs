/*
 * Runs asynchronous operations one after another. Each RunAsync call first goes through
 * WaitForTurnAsync. That method creates a new turn object, atomically swaps the turn's ckwsv into
 * lastTask, and waits on the value it replaced. Calls therefore line up in the order in which
 * their Exchange happens. When the wait ends, the factory is invoked and its value awaited, the
 * optional onTaskFinished callback runs, and turn.uifhe(null) is called in a finally block. The
 * three nested structs use one state layout: -1 running, 0 or 1 suspended at a given await, -2
 * finished. lastTask and disposeSource are the only fields shared between calls.
 */
namespace sprjw
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;

    internal class AsyncSerialExecutor : IDisposable
    {
        /// <summary>
        /// Holds the ckwsv of the most recently queued turn. It starts as pmufe.tojva, which the
        /// first caller gets back from the Exchange and waits on.
        /// </summary>
        private ziwpc lastTask = pmufe.tojva;
        private readonly neuiw disposeSource = new neuiw();

        /// <summary>
        /// Starts a WaitForTurnStateMachine in state -1 and returns its builder's gibxh. The result
        /// is the caller's own turn, handed back only after the previous turn's value has finished.
        /// </summary>
        [grzqo(typeof(WaitForTurnStateMachine))]
        private rljrw<nmivu<object>> WaitForTurnAsync()
        {
            WaitForTurnStateMachine stateMachine = default(WaitForTurnStateMachine);
            stateMachine.builder = wqupt<nmivu<object>>.jjrwi();
            stateMachine.owner = this;
            stateMachine.state = -1;
            stateMachine.builder.evhfm<WaitForTurnStateMachine>(ref stateMachine);
            return stateMachine.builder.gibxh;
        }

        /// <summary>
        /// Runs after the wait, when the turn is already chained into lastTask. If lylqz is set,
        /// itcwn is called on that turn before jytwt.fqqzf, so the turn is dealt with first.
        /// </summary>
        private void ThrowIfDisposed(nmivu<object> turn)
        {
            if (this.disposeSource.lylqz)
            {
                turn.itcwn();
                this.disposeSource.jytwt.fqqzf();
            }
        }

        /// <summary>
        /// taskFactory is not called until this call's turn comes up. onTaskFinished, if given,
        /// receives the factory's value once gneas on its awaiter has returned; if gneas throws,
        /// the callback is skipped. The turn reaches uifhe(null) whether the factory and callback
        /// succeed or throw.
        /// </summary>
        [grzqo(typeof(RunStateMachine))]
        public ziwpc RunAsync(Func<ziwpc> taskFactory, Action<ziwpc> onTaskFinished = null)
        {
            RunStateMachine stateMachine = default(RunStateMachine);
            stateMachine.builder = iemdw.nrohs();
            stateMachine.owner = this;
            stateMachine.taskFactory = taskFactory;
            stateMachine.onTaskFinished = onTaskFinished;
            stateMachine.state = -1;
            stateMachine.builder.lvuhg<RunStateMachine>(ref stateMachine);
            return stateMachine.builder.ldyhg;
        }

        /// <summary>
        /// Same sequence as the non-generic overload, but the result is the factory value's utzbk.
        /// It is read only after onTaskFinished runs, so an exception from the callback replaces
        /// the result.
        /// </summary>
        [grzqo(typeof(RunStateMachine<>))]
        public rljrw<TResult> RunAsync<TResult>(Func<rljrw<TResult>> taskFactory, Action<rljrw<TResult>> onTaskFinished = null)
        {
            RunStateMachine<TResult> stateMachine = default(RunStateMachine<TResult>);
            stateMachine.builder = wqupt<TResult>.jjrwi();
            stateMachine.owner = this;
            stateMachine.taskFactory = taskFactory;
            stateMachine.onTaskFinished = onTaskFinished;
            stateMachine.state = -1;
            stateMachine.builder.evhfm<RunStateMachine<TResult>>(ref stateMachine);
            return stateMachine.builder.gibxh;
        }

        /// <summary>
        /// Only calls vtjqf on disposeSource and leaves lastTask alone. Calls already queued still
        /// finish their waits and then meet ThrowIfDisposed.
        /// </summary>
        public void Dispose()
        {
            this.disposeSource.vtjqf();
        }

        /// <summary>
        /// State machine behind WaitForTurnAsync: -1 before the first step, 0 while suspended on
        /// the previous turn's value, -2 once finished.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct WaitForTurnStateMachine : fpazv
        {
            public int state;
            public wqupt<nmivu<object>> builder;
            public AsyncSerialExecutor owner;
            private nmivu<object> turn;
            private kgxbz awaiter;

            void fpazv.dmbxv()
            {
                ziwpc previousTask = default(ziwpc);
                int currentState = this.state;
                AsyncSerialExecutor executor = this.owner;
                nmivu<object> result;
                try
                {
                    if (currentState != 0)
                    {
                        // The disposal check runs before the turn is created. A call rejected here
                        // therefore never replaces lastTask, and the chain of turns stays intact.
                        executor.disposeSource.jytwt.fqqzf();
                        this.turn = new nmivu<object>();
                        // Interlocked.Exchange publishes this turn and reads the previous one in a
                        // single atomic step. Two concurrent callers each get a different previous
                        // value, so no two turns wait on the same predecessor.
                        previousTask = Interlocked.Exchange<ziwpc>(ref executor.lastTask, this.turn.ckwsv);
                    }
                    try
                    {
                        kgxbz previousAwaiter;
                        if (currentState != 0)
                        {
                            // When the awaiter's guvpz is false, the machine stores the awaiter,
                            // sets state 0 and returns. The resumed run takes the else branch
                            // below.
                            previousAwaiter = wpeih.qxpsk(previousTask, false).mbfhb();
                            if (!previousAwaiter.guvpz)
                            {
                                this.state = 0;
                                this.awaiter = previousAwaiter;
                                this.builder.zvbdk<kgxbz, WaitForTurnStateMachine>(ref previousAwaiter, ref this);
                                return;
                            }
                        }
                        else
                        {
                            previousAwaiter = this.awaiter;
                            this.awaiter = default(kgxbz);
                            this.state = -1;
                        }
                        // Any exception thrown here is swallowed by the empty catch that follows,
                        // so a failed earlier operation still lets this one proceed.
                        previousAwaiter.gneas();
                    }
                    catch
                    {
                    }
                    // The check is repeated after the wait because Dispose may have been called
                    // while this call was queued.
                    executor.ThrowIfDisposed(this.turn);
                    result = this.turn;
                }
                catch (Exception exception)
                {
                    // On failure the turn is dropped and the exception goes to builder.uaopt
                    // instead of being thrown to the caller.
                    this.state = -2;
                    this.turn = null;
                    this.builder.uaopt(exception);
                    return;
                }
                this.state = -2;
                this.turn = null;
                this.builder.cwvdu(result);
            }

            void fpazv.uitks(fpazv stateMachine)
            {
                this.builder.phllb(stateMachine);
            }
        }

        /// <summary>
        /// States: -1 running, 0 suspended on WaitForTurnAsync, 1 suspended on the factory's value,
        /// -2 finished. The local currentState follows state and also controls the finally below.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct RunStateMachine : fpazv
        {
            public int state;
            public iemdw builder;
            public AsyncSerialExecutor owner;
            public Func<ziwpc> taskFactory;
            public Action<ziwpc> onTaskFinished;
            private nmivu<object> turn;
            private qmhjh<nmivu<object>> turnAwaiter;
            private ziwpc task;
            private kgxbz taskAwaiter;

            void fpazv.dmbxv()
            {
                int currentState = this.state;
                AsyncSerialExecutor executor = this.owner;
                try
                {
                    if (currentState != 1)
                    {
                        qmhjh<nmivu<object>> waitAwaiter;
                        if (currentState != 0)
                        {
                            // If waiting for the turn fails, this.turn stays null and the inner
                            // try is never entered, so uifhe is not attempted.
                            waitAwaiter = wpeih.nyrhw<nmivu<object>>(executor.WaitForTurnAsync(), false).nhhoc();
                            if (!waitAwaiter.mfiah)
                            {
                                this.state = 0;
                                this.turnAwaiter = waitAwaiter;
                                this.builder.wjmxh<qmhjh<nmivu<object>>, RunStateMachine>(ref waitAwaiter, ref this);
                                return;
                            }
                        }
                        else
                        {
                            waitAwaiter = this.turnAwaiter;
                            this.turnAwaiter = default(qmhjh<nmivu<object>>);
                            // currentState must become -1 here. Left at 0, the finally check below
                            // would be false and the turn would never get uifhe(null).
                            currentState = -1;
                            this.state = -1;
                        }
                        this.turn = waitAwaiter.kpgsm();
                    }
                    try
                    {
                        kgxbz runAwaiter;
                        if (currentState != 1)
                        {
                            // A throwing or null taskFactory fails here with currentState still
                            // -1. The finally still passes the turn to uifhe(null), and the
                            // exception reaches builder.zdnrs.
                            this.task = this.taskFactory();
                            runAwaiter = wpeih.qxpsk(this.task, false).mbfhb();
                            if (!runAwaiter.guvpz)
                            {
                                // currentState is set to 1 before returning so that the finally,
                                // which runs on this return, skips uifhe(null). The turn stays
                                // held while the factory's value is pending.
                                currentState = 1;
                                this.state = 1;
                                this.taskAwaiter = runAwaiter;
                                this.builder.wjmxh<kgxbz, RunStateMachine>(ref runAwaiter, ref this);
                                return;
                            }
                        }
                        else
                        {
                            runAwaiter = this.taskAwaiter;
                            this.taskAwaiter = default(kgxbz);
                            currentState = -1;
                            this.state = -1;
                        }
                        runAwaiter.gneas();
                        if (this.onTaskFinished != null)
                        {
                            this.onTaskFinished(this.task);
                        }
                        this.task = null;
                    }
                    finally
                    {
                        // A negative value means this run is not suspending: either the value
                        // finished or something threw. Example: suspending at the factory sets
                        // currentState to 1, so nothing is called; on resume it is set to -1, so
                        // uifhe(null) runs.
                        if (currentState < 0)
                        {
                            this.turn.uifhe(null);
                        }
                    }
                }
                catch (Exception exception)
                {
                    this.state = -2;
                    this.turn = null;
                    this.builder.zdnrs(exception);
                    return;
                }
                this.state = -2;
                this.turn = null;
                this.builder.brnlq();
            }

            void fpazv.uitks(fpazv stateMachine)
            {
                this.builder.kzsps(stateMachine);
            }
        }

        /// <summary>
        /// Same states and turn handling as RunStateMachine, but with qmhjh&lt;TResult&gt; awaiters
        /// for the factory's value.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct RunStateMachine<TResult> : fpazv
        {
            public int state;
            public wqupt<TResult> builder;
            public AsyncSerialExecutor owner;
            public Func<rljrw<TResult>> taskFactory;
            public Action<rljrw<TResult>> onTaskFinished;
            private nmivu<object> turn;
            private qmhjh<nmivu<object>> turnAwaiter;
            private rljrw<TResult> task;
            private qmhjh<TResult> taskAwaiter;

            void fpazv.dmbxv()
            {
                int currentState = this.state;
                AsyncSerialExecutor executor = this.owner;
                TResult result;
                try
                {
                    if (currentState != 1)
                    {
                        qmhjh<nmivu<object>> waitAwaiter;
                        if (currentState != 0)
                        {
                            waitAwaiter = wpeih.nyrhw<nmivu<object>>(executor.WaitForTurnAsync(), false).nhhoc();
                            if (!waitAwaiter.mfiah)
                            {
                                this.state = 0;
                                this.turnAwaiter = waitAwaiter;
                                this.builder.zvbdk<qmhjh<nmivu<object>>, RunStateMachine<TResult>>(ref waitAwaiter, ref this);
                                return;
                            }
                        }
                        else
                        {
                            waitAwaiter = this.turnAwaiter;
                            this.turnAwaiter = default(qmhjh<nmivu<object>>);
                            currentState = -1;
                            this.state = -1;
                        }
                        this.turn = waitAwaiter.kpgsm();
                    }
                    try
                    {
                        qmhjh<TResult> runAwaiter;
                        if (currentState != 1)
                        {
                            this.task = this.taskFactory();
                            runAwaiter = wpeih.nyrhw<TResult>(this.task, false).nhhoc();
                            if (!runAwaiter.mfiah)
                            {
                                currentState = 1;
                                this.state = 1;
                                this.taskAwaiter = runAwaiter;
                                this.builder.zvbdk<qmhjh<TResult>, RunStateMachine<TResult>>(ref runAwaiter, ref this);
                                return;
                            }
                        }
                        else
                        {
                            runAwaiter = this.taskAwaiter;
                            this.taskAwaiter = default(qmhjh<TResult>);
                            currentState = -1;
                            this.state = -1;
                        }
                        // The return value of kpgsm is discarded. The result comes from the stored
                        // value's utzbk after onTaskFinished, so a throwing callback leaves no
                        // result and its exception goes to uaopt.
                        runAwaiter.kpgsm();
                        if (this.onTaskFinished != null)
                        {
                            this.onTaskFinished(this.task);
                        }
                        result = this.task.utzbk;
                    }
                    finally
                    {
                        if (currentState < 0)
                        {
                            this.turn.uifhe(null);
                        }
                    }
                }
                catch (Exception exception)
                {
                    this.state = -2;
                    this.turn = null;
                    this.builder.uaopt(exception);
                    return;
                }
                this.state = -2;
                this.turn = null;
                this.builder.cwvdu(result);
            }

            void fpazv.uitks(fpazv stateMachine)
            {
                this.builder.phllb(stateMachine);
            }
        }
    }
}
