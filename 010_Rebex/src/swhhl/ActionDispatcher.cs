/*
 * Runs queued actions one drain at a time and uses a shared lock count to decide when a thread may
 * start draining. Callers add work with Enqueue, EnqueueDeferred or Execute; Execute wraps the
 * action with any captured ojsfk context, queues it and flushes at once. Flush and Hold hand out
 * LockToken objects that raise lockCount and the count in threadLockCount, and disposing a token
 * lowers both. LockToken.Run gives back the caller's own locks, waits on syncRoot until no other
 * locks remain, drains the pending queue and then restores them. Deferred actions reach the
 * pending queue only when a lock is released with moveDeferred set.
 */
using System;

namespace swhhl
{
    internal class ActionDispatcher : IDisposable
    {
        readonly zzbwg<gjscr> pendingActions;
        readonly object syncRoot;
        /// <summary>
        /// Actions held back from the pending queue; MoveDeferred copies them in whenever
        /// ReleaseLock runs with moveDeferred true, and that includes every LockToken.Dispose.
        /// </summary>
        readonly zzbwg<gjscr> deferredActions;
        /// <summary>
        /// Locks taken through this holder; Run releases exactly this many before waiting so its
        /// own tokens do not block it, and adds them back afterwards.
        /// </summary>
        readonly ravpu<int> threadLockCount;
        /// <summary>
        /// True while Run is draining; Execute then runs actions inline and Flush skips Run.
        /// </summary>
        readonly ravpu<bool> isThreadExecuting;
        bool disposed;
        /// <summary>
        /// Total outstanding LockToken locks, changed only under syncRoot; Run proceeds to drain
        /// only once it drops to zero.
        /// </summary>
        int lockCount;

        public ActionDispatcher()
        {
            pendingActions = new zzbwg<gjscr>();
            deferredActions = new zzbwg<gjscr>();
            lockCount = 0;
            syncRoot = new object();
            threadLockCount = new ravpu<int>(() => 0);
            isThreadExecuting = new ravpu<bool>(() => false);
            disposed = false;
        }

        public int PendingCount => pendingActions.Count;

        public void Dispose()
        {
            if (disposed)
                return;

            threadLockCount.Dispose();
            isThreadExecuting.Dispose();

            disposed = true;
        }

        public void Enqueue(gjscr item)
        {
            if (item == null)
                throw new ArgumentNullException(nameof(item));

            // Only queues; nothing runs until a Flush or Execute drains the queue.
            pendingActions.loctu(item);
        }

        /// <summary>
        /// The action stays out of the pending queue until a later lock release moves it there, so
        /// it runs in a drain after that release.
        /// </summary>
        public void EnqueueDeferred(gjscr item)
        {
            deferredActions.loctu(item);
        }

        public void Execute(gjscr action, bool ignoreContext = false)
        {
            if (action == null)
                throw new ArgumentNullException(nameof(action));

            // On a thread already executing, the action runs here and is not queued again.
            if (IsExecuting())
            {
                action();
                return;
            }

            ojsfk context = null;
            context = CaptureContext(ignoreContext);

            // The action joins the end of the pending queue, so actions queued earlier run before
            // it.
            EnqueueWithContext(action, context);

            // spustě okamžitě
            using (Flush(false)) ;
        }

        bool IsExecuting()
        {
            return isThreadExecuting.ybkup;
        }

        public IDisposable Flush(bool moveDeferred)
        {
            var token = new LockToken(this);

            // When this thread is already draining, Run is skipped and the caller just gets a
            // token that holds a lock until disposed.
            if (!IsExecuting())
            {
                try
                {
                    token.Run(moveDeferred);
                }
                catch
                {
                    // Without this the failed Run would leave the token's lock counted, and other
                    // threads in Run would keep waiting for lockCount to reach zero.
                    token.Dispose();
                    throw;
                }
            }

            return token;
        }

        /// <summary>
        /// Takes one lock without draining; until the token is disposed, lockCount stays above zero
        /// for Run calls that did not take it, so they wait.
        /// </summary>
        public IDisposable Hold()
        {
            return new LockToken(this);
        }

        void EnqueueWithContext(gjscr action, ojsfk context)
        {
            Enqueue(() =>
            {
                if (context == null)
                {
                    action();
                }
                else
                {
                    // The action runs inside a using over ojsfk.uxtnf(context), which is disposed
                    // as soon as the action returns or throws.
                    using (ojsfk.uxtnf(context))
                    {
                        action();
                    }
                }
            });
        }

        /// <summary>
        /// Returns null, meaning run without a context, when ignoreContext is set or ojsfk.qkbmu is
        /// false; otherwise returns ojsfk.qpefq.
        /// </summary>
        static ojsfk CaptureContext(bool ignoreContext)
        {
            ojsfk context = null;
            if (!ignoreContext && ojsfk.qkbmu)
                context = ojsfk.qpefq;

            return context;
        }

        /// <summary>
        /// Returns the total before the change; both counts move by the same amount under syncRoot.
        /// </summary>
        int AddLock(int count = 1)
        {
            lock (syncRoot)
            {
                var result = lockCount;

                lockCount += count;
                threadLockCount.ybkup += count;

                return result;
            }
        }

        /// <summary>
        /// Returns the total before the change. PulseAll fires only when the total reaches zero,
        /// which is the condition the wait loop in Run checks for.
        /// </summary>
        int ReleaseLock(int count = 1, bool moveDeferred = true)
        {
            lock (syncRoot)
            {
                var result = lockCount;

                lockCount -= count;
                threadLockCount.ybkup -= count;

                if (moveDeferred) MoveDeferred();

                if (lockCount == 0) System.Threading.Monitor.PulseAll(syncRoot);

                return result;
            }
        }

        /// <summary>
        /// Moves deferredActions into pendingActions in the order zaotu yields them, while
        /// ReleaseLock holds syncRoot.
        /// </summary>
        void MoveDeferred()
        {
            gjscr action = null;

            while (deferredActions.zaotu(out action))
            {
                pendingActions.loctu(action);
            }
        }

        int GetLockCount()
        {
            lock (syncRoot)
            {
                return lockCount;
            }
        }

        void EndExecuting()
        {
            isThreadExecuting.ybkup = false;
        }

        void BeginExecuting()
        {
            isThreadExecuting.ybkup = true;
        }

        class LockToken : IDisposable
        {
            readonly ActionDispatcher owner;
            volatile bool released;

            public LockToken(ActionDispatcher owner)
            {
                this.owner = owner;

                owner.AddLock(1);
                released = false;
            }

            /// <summary>
            /// The released flag turns later Dispose calls into no-ops. The release uses the
            /// default moveDeferred true, so deferred actions move into the pending queue but are
            /// not run here.
            /// </summary>
            public void Dispose()
            {
                if (released)
                    return;

                lock (owner.syncRoot)
                {
                    owner.ReleaseLock(1); // release
                    released = true;
                }
            }

            /// <summary>
            /// Example: a thread holding one Hold token calls Flush, so threadLockCount is 2; with
            /// no other holders lockCount is 2, Run releases 2 to reach 0, drains without waiting,
            /// then AddLock(2) restores both.
            /// </summary>
            public void Run(bool moveDeferred)
            {
                if (IsEmpty())
                    return;

                lock (owner.syncRoot)
                {
                    var threadLocks = owner.threadLockCount.ybkup;

                    owner.ReleaseLock(threadLocks, moveDeferred);

                    try
                    {
                        while (owner.GetLockCount() > 0)
                        {
                            // Monitor.Wait gives up syncRoot while blocked and retakes it before
                            // returning, so other threads can release locks meanwhile; the loop
                            // rechecks the count after each wake-up.
                            System.Threading.Monitor.Wait(owner.syncRoot);

                            // Another thread may have drained the queue during the wait; returning
                            // here still runs the finally, which restores the locks.
                            if (IsEmpty())
                                return;
                        }

                        owner.BeginExecuting();

                        // Drains while syncRoot is held; Monitor locks are reentrant, so actions
                        // on this thread can still call AddLock or ReleaseLock, and actions queued
                        // during the drain are picked up by the same loop.
                        RunPending();

                        return;
                    }
                    finally
                    {
                        // Restores this holder's locks so each token's later Dispose subtracts
                        // from a count that still includes it.
                        owner.AddLock(threadLocks);
                        owner.EndExecuting();
                    }
                }
            }

            void RunPending()
            {
                gjscr action = null;
                while (owner.pendingActions.zaotu(out action))
                {
                    action.Invoke();
                }
            }

            bool IsEmpty()
            {
                return owner.PendingCount == 0;
            }
        }

        class EmptyDisposable : IDisposable
        {
            static readonly IDisposable instance = new EmptyDisposable();

            public static IDisposable Instance => instance;

            public void Dispose()
            {
            }
        }
    }
}
