/*
 * Runs queued actions one batch at a time behind a counted lock. Callers hold LockScope objects
 * that raise a shared lock count. An action posted through iyxms is queued and then run by a
 * caller that gives up its own share of the count and waits until the total reaches zero. Actions
 * added with ggidk wait in a second queue and join the main queue only when a release asks for it.
 * All count changes and all processing happen under syncRoot, with Monitor.Wait and PulseAll
 * coordinating the waiters.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace bovsh
{
    /// <summary>
    /// Immutable pair of a flag and a value, both fixed by the constructor.
    /// </summary>
    internal class phanl<T>
    {
        private readonly bool flag;
        private readonly T value;

        public phanl(bool flag, T value)
        {
            this.flag = flag;
            this.value = value;
        }

        public bool mxzgl
        {
            get { return flag; }
        }

        public T wbunl
        {
            get { return value; }
        }
    }

    internal class apvgi : IDisposable
    {
        /// <summary>
        /// Holds one unit of the dispatcher's lock count from construction until Dispose, and can
        /// run the queue on its owner's behalf.
        /// </summary>
        private class LockScope : IDisposable
        {
            private readonly apvgi owner;
            private volatile bool disposed;

            public LockScope(apvgi dispatcher)
            {
                this.owner = dispatcher;
                dispatcher.Acquire(1);
                disposed = false;
            }

            public void Dispose()
            {
                // The disposed flag makes a second Dispose a no-op, so one scope never releases
                // its unit twice.
                if (disposed)
                    return;

                lock (owner.syncRoot)
                {
                    // Releasing with moveDeferred true moves deferred actions into the main queue
                    // as the scope ends.
                    owner.Release(1, true);
                    disposed = true;
                }
            }

            /// <summary>
            /// Gives up this holder's whole share of the count, waits for every other holder to
            /// release, runs the queue, then takes the share back. Example: if localLockCount is 2
            /// and another holder has 1, lockCount is 3; Release(2) leaves 1, the wait lasts until
            /// the other holder's release reaches 0 and pulses, and the finally block restores 2.
            /// </summary>
            public void Process(bool moveDeferred)
            {
                if (IsQueueEmpty())
                    return;

                lock (owner.syncRoot)
                {
                    int localCount = owner.localLockCount.emwwq;
                    owner.Release(localCount, moveDeferred);
                    try
                    {
                        int count = owner.GetLockCount();
                        while (count > 0)
                        {
                            // Monitor.Wait gives up syncRoot while waiting, so other holders can
                            // enter Release and bring the count to zero.
                            Monitor.Wait(owner.syncRoot);
                            // Another processor may have emptied the queue during the wait; the
                            // finally block still runs on this return and takes the share back.
                            if (IsQueueEmpty())
                                return;

                            count = owner.GetLockCount();
                        }
                        // Setting the processing flag first makes nested iyxms calls from queued
                        // actions run inline instead of queueing and waiting.
                        owner.BeginProcessing();
                        ProcessQueue();
                    }
                    finally
                    {
                        owner.Acquire(localCount);
                        owner.EndProcessing();
                    }
                }
            }

            private void ProcessQueue()
            {
                Action action;

                // Runs until TryDequeue fails, so actions enqueued by running actions are picked
                // up in the same pass.
                while (owner.queue.TryDequeue(out action))
                {
                    action.Invoke();
                }
            }

            private bool IsQueueEmpty()
            {
                return owner.qfryy == 0;
            }
        }

        private readonly ConcurrentQueue<Action> queue;
        private readonly object syncRoot;
        private readonly ConcurrentQueue<Action> deferredQueue;
        /// <summary>
        /// Count of units held through localLockCount, kept alongside the shared lockCount so
        /// Process knows how many to release and reacquire.
        /// </summary>
        private readonly nntal<int> localLockCount;
        private readonly nntal<bool> localProcessing;
        private bool disposed;
        private int lockCount;

        public apvgi()
        {
            queue = new ConcurrentQueue<Action>();
            deferredQueue = new ConcurrentQueue<Action>();
            lockCount = 0;
            syncRoot = new object();
            localLockCount = new nntal<int>(() => 0);
            localProcessing = new nntal<bool>(() => false);
            disposed = false;
        }

        /// <summary>
        /// Gets number of queued actions to process.
        /// </summary>
        /// <remarks>
        /// Does not include actions which are queued behind <see cref="IDisposable"/> and are moved
        /// to the processing queue after the protection is released.
        /// Zero while is processing the last action.
        /// </remarks>
        public int qfryy
        {
            get { return queue.Count; }
        }

        public void Dispose()
        {
            if (disposed)
            {
                return;
            }
            localLockCount.Dispose();
            localProcessing.Dispose();
            disposed = true;
        }

        public void niolt(Action item)
        {
            if (item == null)
                throw new ArgumentNullException("item");

            queue.Enqueue(item);
        }

        public void ggidk(Action item)
        {
            deferredQueue.Enqueue(item);
        }

        public void iyxms(Action action, bool suppressContext = false)
        {
            if (action == null)
                throw new ArgumentNullException("action");

            // While the queue is being processed, the action runs immediately.
            if (IsProcessing())
            {
                action();
                return;
            }
            mkcuz context = CaptureContext(suppressContext);

            QueueWithContext(action, context);
            // The empty using block acquires a scope, processes the queue if it can, and releases
            // the scope again.
            using (miuql(false))
            {
            }
        }

        private bool IsProcessing()
        {
            return localProcessing.emwwq;
        }

        /// <summary>
        /// Returns a held scope after processing pending actions; if processing throws, the scope
        /// is released before the exception propagates.
        /// </summary>
        public IDisposable miuql(bool moveDeferred)
        {
            var result = new LockScope(this);
            if (!IsProcessing())
            {
                try
                {
                    result.Process(moveDeferred);
                }
                catch
                {
                    result.Dispose();
                    throw;
                }
            }
            return result;
        }

        /// <summary>
        /// Takes a scope without processing, which blocks other processors until it is disposed.
        /// </summary>
        public IDisposable ypaaw()
        {
            return new LockScope(this);
        }

        /// <summary>
        /// Wraps the action so it runs inside the captured context when one was captured.
        /// </summary>
        private void QueueWithContext(Action action, mkcuz context)
        {
            niolt(() =>
            {
                if (context == null)
                {
                    action();
                    return;
                }

                using (mkcuz.hgmzt(context))
                {
                    action();
                }
            });
        }

        private static mkcuz CaptureContext(bool suppressContext)
        {
            mkcuz context = null;
            // Returns null when suppression is requested or mkcuz.twnvx is false.
            if (!suppressContext && mkcuz.twnvx)
            {
                context = mkcuz.vhfdf;
            }
            return context;
        }

        private int Acquire(int count = 1)
        {
            lock (syncRoot)
            {
                int previous = lockCount;
                lockCount += count;

                localLockCount.emwwq += count;

                return previous;
            }
        }

        private int Release(int count = 1, bool moveDeferred = true)
        {
            lock (syncRoot)
            {
                int previous = lockCount;
                lockCount -= count;

                localLockCount.emwwq -= count;

                if (moveDeferred)
                {
                    MoveDeferred();
                }

                // Waking all waiters only at zero lets Process loops recheck the count and the
                // queue.
                if (lockCount == 0)
                    Monitor.PulseAll(syncRoot);

                return previous;
            }
        }

        private void MoveDeferred()
        {
            Action action;

            while (deferredQueue.TryDequeue(out action))
            {
                queue.Enqueue(action);
            }
        }

        private int GetLockCount()
        {
            lock (syncRoot)
                return lockCount;
        }

        private void EndProcessing()
        {
            localProcessing.emwwq = false;
        }

        private void BeginProcessing()
        {
            localProcessing.emwwq = true;
        }
    }
}
