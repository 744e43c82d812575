using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;


namespace draralor
{
    /// <summary>
    ///     Provides the standard task scheduler for a session.
    /// </summary>
    internal class SessionScheduler : IDisposable
    {
        private readonly ConcurrentQueue<Action> asyncActions;
        private readonly object syncRoot;
        private readonly ConcurrentQueue<Action> pendingActions;
        private readonly rifik<int> threadScopeCount;
        private readonly rifik<bool> threadProcessing;
        private bool disposed;
        private int scopeCount;

        /// <summary>
        ///     Initializes a new instance of the <see cref="SessionScheduler"/> class.
        /// </summary>
        public SessionScheduler()
        {
            asyncActions = new ConcurrentQueue<Action>();
            pendingActions = new ConcurrentQueue<Action>();

            threadScopeCount = new rifik<int>(() => 0);
            threadProcessing = new rifik<bool>(() => false);
            disposed = false;
            scopeCount = 0;
            syncRoot = new object();
        }

        /// <summary>
        /// Number of  yet unprocessed actions that were enqueued to this task scheduler.
        /// </summary>
        public int PendingCount
        {
            get { return asyncActions.Count; }
        }

        /// <summary>
        ///     Performs application-defined tasks associated with freeing, releasing, 
        ///     or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            if (disposed)
            {
                return;
            }
            threadScopeCount.Dispose();
            threadProcessing.Dispose();
            disposed = true;
        }

        /// <summary>
        ///     Enqueues the specified action to this task scheduler for eventual asynchronous processing
        ///     by the background thread.  
        /// </summary>
        /// <param name="action">The action to enqueue.</param> 
        public void Enqueue(Action action)
        {
            if (action == null)
            {
                // The reported parameter name "item" does not match the parameter name action.
                throw new ArgumentNullException("item");
            }
            asyncActions.Enqueue(action);
        }

        /// <summary>
        ///     Enqueues the specified action to this task scheduler for eventual synchronous processing
        ///     by the caller's thread. 
        /// </summary>
        /// <param name="action">The action to enqueue.</param>
        public void EnqueuePending(Action action)
        {
            // Pending actions are moved to the async queue only when DecrementScopes runs with
            // processLocked set.
            pendingActions.Enqueue(action);
        }

        /// <summary>
        ///     Synchronously (i.e. in the caller's thread) process the specified action. 
        /// </summary>
        /// <param name="action">The action to be performed.</param>
        /// <param name="detectCollision">Any  action  arriving  to  this scheduler must be detected as a collision.</param>
        public void Process(Action action, bool detectCollision = false)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }

            // The action runs inline here during processing and is not enqueued again.
            if (IsProcessing())
            {   //there is an asynchronous action 
                //(for this session) right now
                action();
                return;
            }

            zhqly mutator = GetMutator(detectCollision);

            EnqueueWithMutator(action, mutator);

            // This thread's scopes are released for the time being, so that ProcessQueue's wait
            // for a count of zero cannot block on the caller's own scopes.
            int count = threadScopeCount.etyox;
            // processLocked is false, so pending actions are not moved during this temporary
            // release.
            DecrementScopes(count, false);
            try
            {
                // An empty using block just creates a scope and disposes it; creating it drains
                // the queue when this thread is not already processing.
                using (BeginProcessing())
                {
                }
            }
            finally
            {   //scheduler is waiting in the monitor - reverse the decrement that we performed
                // The thread's scope count is always restored, even if a queued action throws.
                IncrementScopes(count);
            }
        }

        private bool IsProcessing()
        {
            return threadProcessing.etyox;
        }

        /// <summary>
        ///     Sets this scheduler in asynchronous processing mode.
        /// </summary>
        /// <returns>
        ///     An object that when disposed, switches back this scheduler to synchronous processing mode.  
        /// </returns>
        public IDisposable BeginProcessing()
        {
            var scope = new ProcessingScope(this);
            if (!IsProcessing())
            {
                scope.ProcessQueue();
            }
            return scope;
        }

        /// <summary>
        ///     Gets a disposble object for bypassing possible async processing.
        /// </summary>
        /// <returns>
        ///     <code>Disposable</code> object.
        /// </returns>
        public IDisposable CreateScope()
        {
            var scope = new ProcessingScope(this);
            return scope;
        }

        private void EnqueueWithMutator(Action action, zhqly mutator)
        {
            Enqueue(() =>
            {
                if (mutator == null)
                {
                    action();
                    return;
                }

                using (zhqly.obsss(mutator))
                {
                    action();
                }
            });
        }

        private static zhqly GetMutator(bool detectCollision)
        {
            zhqly mutator = null;
            // The current ambient mutator is captured at enqueue time, so the action later runs
            // under the same context on whichever thread processes it. When collision detection is
            // requested, no mutator is captured.
            if (!detectCollision && zhqly.twvzn)
            {
                mutator = zhqly.phovo;
            }

            return mutator;
        }

        private int IncrementScopes(int increment = 1)
        {
            lock (syncRoot)
            {
                var oldCount = scopeCount;
                scopeCount += increment;
                // The global count and the per-thread count change together under the lock, so
                // they stay in step.
                threadScopeCount.etyox += increment;
                return oldCount;
            }
        }

        private int DecrementScopes(int decrement = 1, bool processLocked = true)
        {
            lock (syncRoot)
            {
                var oldCount = scopeCount;
                scopeCount -= decrement;
                threadScopeCount.etyox -= decrement;
                // Waiters in ProcessQueue sleep until no scopes remain, so every time the count
                // reaches zero they are woken.
                if (scopeCount == 0)
                {   //pulses waiting threads: 
                    //some of them may be waiting on condition scopeCount == 0
                    Monitor.PulseAll(syncRoot);
                }
                if (processLocked)
                {
                    MovePendingActions();
                }
                return oldCount;
            }
        }

        private void MovePendingActions()
        {
            Action maxRequest;         
            while (pendingActions.TryDequeue(out maxRequest))
            {
                asyncActions.Enqueue(maxRequest);
            }
        }

        private int GetScopeCount()
        {
            lock (syncRoot)
            {
                return scopeCount;
            }
        }

        private void ClearProcessing()
        {
            threadProcessing.etyox = false;
        }

        private void SetProcessing()
        {
            threadProcessing.etyox = true;
        }

        private class EmptyDisposable : IDisposable
        {
            private static readonly EmptyDisposable instance = new EmptyDisposable();

            public static IDisposable Instance
            {
                get { return instance; }
            }

            public void Dispose()
            {
            }
        }

        private class ProcessingScope : IDisposable
        {
            private readonly SessionScheduler scheduler;
            private volatile bool disposed;

            /// <summary>
            ///     Initializes a new instance of the <see cref="ProcessingScope"/> class.
            /// </summary>
            /// <param name="scheduler">Scheduler instance.</param>
            public ProcessingScope(SessionScheduler scheduler)
            {
                this.scheduler = scheduler;
                scheduler.IncrementScopes(1);
                disposed = false;
            }

            public void Dispose()
            {
                if (disposed)
                {
                    return ;
                }

                lock (scheduler.syncRoot)
                {
                    scheduler.DecrementScopes();
                    disposed = true;
                }
            }

            public void ProcessQueue()
            {
                if (IsQueueEmpty())
                {
                    return;
                }
 
                // The queue is drained while the lock is held, so processing is serialized among
                // scheduler users.
                lock (scheduler.syncRoot)
                {
                    try
                    {
                        // This scope removes itself from the count so that it does not wait on
                        // itself, and adds itself back before returning.
                        scheduler.DecrementScopes();
                        var scope = scheduler.GetScopeCount();
                        while ((scope > 0))
                        {
                            // Monitor.Wait releases the lock until it is pulsed; another thread
                            // may drain the queue in the meantime.
                            Monitor.Wait(scheduler.syncRoot);
                            //the count could have been changed while Wait() was waiting to be reacquired
                            if (IsQueueEmpty())
                            {
                                scheduler.IncrementScopes();
                                return;
                            }
                            scope = scheduler.GetScopeCount();
                        }

                        // The processing flag is per thread, so an action that calls Process again
                        // runs inline instead of deadlocking.
                        scheduler.SetProcessing();
                        try
                        {
                            RunQueuedActions();
                        }
                        finally
                        {
                            // The scope adds itself back even if an action throws.
                            scheduler.IncrementScopes();
                        }
                    }
                    finally
                    {
                        scheduler.ClearProcessing();
                    }
                }
            }


            private void RunQueuedActions()
            {
                Action requestToProcess;
                while (scheduler.asyncActions.TryDequeue(out requestToProcess))
                {
                    requestToProcess();
                }
            }

            private bool IsQueueEmpty()
            {
                return scheduler.PendingCount == 0;
            }
        }
    }
}
