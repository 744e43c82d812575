/*
 * Runs queued actions on whichever thread asks to wait for them, while counting open scopes so
 * that only one caller drains the main queue at a time. Actions enter the main queue directly, or
 * through a silent queue whose items are moved over when a scope is disposed or a wait is forced.
 * Each BlockScope adds one to _counter and _block_counter when created and removes it when
 * disposed. StartBlocking takes its own blocks back out, waits on _lock until _counter reaches
 * zero, then sets the block flag and drains the queue. PerformAsync ties these together by
 * scheduling an action and waiting at once.
 */
namespace grcdc
{
    using System;
    using System.Collections.Concurrent;
    using System.Threading;

    internal class DispatchQueue : IDisposable
    {
        public DispatchQueue()
        {
            _queue = new ConcurrentQueue<Action>();
            _silentQueue = new ConcurrentQueue<Action>();
            _counter = 0;

            _lock = new object();
            // _block_counter tracks the blocks taken through this object and is read back in
            // StartBlocking. _flag_block marks that a drain is in progress.
            _block_counter = new ohpew<int>(() => 0);
            _flag_block = new ohpew<bool>(() => false);
            _flag_disposed = false;
        }

        public int Count
        {
            // Only the main queue is counted, so items still in the silent queue are not included.
            get { return _queue.Count; }
        }

        public void Dispose()
        {
            // A second call returns early, and the queues themselves are left as they are.
            if (_flag_disposed) return;

            _block_counter.Dispose();
            _flag_block.Dispose();
            _flag_disposed = true;
        }

        public void Schedule(Action action)
        {
            if (action == null) throw new ArgumentNullException(k.z(5634));

            _queue.Enqueue(action);
        }

        public void ScheduleSilent(Action action)
        {
            // Silent items wait here until SchedulePostponedItems moves them to the main queue.
            _silentQueue.Enqueue(action);
        }

        /// <summary>
        /// When the queue is already dispatching on this thread, the action runs at once and is
        /// not queued.
        /// </summary>
        public void PerformAsync(Action action, bool threadSafeCallback = false)
        {
            if (action == null) throw new ArgumentNullException(k.z(5661));

            if (IsBlocked())
            {
                action();
                return;
            }

            // Otherwise the action is queued with any captured context, and the caller blocks
            // until a drain has run it or the queue is found empty.
            var context = CaptureContext(threadSafeCallback);

            ScheduleWithContext(action, context);

            // wait for all scheduled actions to complete
            using (Wait(false))
            {
            }
        }

        private bool IsBlocked()
        {
            return _flag_block.szdbc;
        }

        public IDisposable Wait(bool force)
        {
            var result = new BlockScope(this);
            // While a drain is running, the scope only counts as a block and is returned without
            // dispatching.
            if (!IsBlocked())
            {
                try
                {
                    result.StartBlocking(force);
                }
                catch
                {
                    // Disposing undoes the count added by the BlockScope constructor, so a failed
                    // wait does not leave _counter raised.
                    result.Dispose();
                    throw;
                }
            }

            return result;
        }

        public IDisposable CreateScope()
        {
            // The returned scope keeps _counter above zero until it is disposed, which keeps other
            // callers in StartBlocking waiting. Disposing it also moves silent items into the main
            // queue.
            return new BlockScope(this);
        }

        private void ScheduleWithContext(Action action, wptlx context)
        {
            Schedule(() =>
            {
                // With no captured context the action runs directly; otherwise it runs inside the
                // scope returned by wptlx.wvvdi.
                if (context == null)
                {
                    action();
                    return;
                }

                using (wptlx.wvvdi(context))
                {
                    action();
                }
            });
        }

        private static wptlx CaptureContext(bool threadSafeCallback)
        {
            wptlx context = null;

            // Capturing is skipped when threadSafeCallback is true or wptlx.hxouv is false, and
            // null then means no context.
            if (!threadSafeCallback && wptlx.hxouv)
            {
                context = wptlx.prmdh;
            }

            return context;
        }

        private int IgnoreProcessing(int items = 1)
        {
            lock (_lock)
            {
                // Returns the count before the change. _counter and _block_counter move together,
                // so StartBlocking can later give back exactly the blocks it reads.
                var result = _counter;

                _counter += items;
                _block_counter.szdbc += items;

                return result;
            }
        }

        private int ScheduleBlockedItems(int items = 1, bool blocking = true)
        {
            lock (_lock)
            {
                var result = _counter;

                _counter -= items;
                _block_counter.szdbc -= items;

                // Only a blocking release promotes silent items, so StartBlocking with force set
                // to false leaves them in place.
                if (blocking)
                {
                    SchedulePostponedItems();
                }

                // Wakes the callers waiting in StartBlocking once no scope holds a block. Trace
                // for one thread: the constructor moves 0 to 1, StartBlocking moves 1 to 0 and
                // pulses, the finally restores 0 to 1, and Dispose moves 1 to 0.
                if (_counter == 0)
                {
                    Monitor.PulseAll(_lock);
                }

                return result;
            }
        }

        private void SchedulePostponedItems()
        {
            Action handler;
            while (_silentQueue.TryDequeue(out handler)) _queue.Enqueue(handler);
        }

        private int ActiveBlocks()
        {
            lock (_lock)
            {
                return _counter;
            }
        }

        private void EndBlocking()
        {
            _flag_block.szdbc = false;
        }

        private void BeginBlocking()
        {
            _flag_block.szdbc = true;
        }

        #region Nested types

        private class EmptyScope : IDisposable
        {
            // singleton instance
            public static IDisposable Instance => m_Instance;
            private static readonly EmptyScope m_Instance = new EmptyScope();


            public void Dispose()
            {
            }
        }

        private class BlockScope : IDisposable
        {
            private readonly DispatchQueue Owner;
            /// <summary>
            /// volatile lets the early check in Dispose see a flag set by another thread.
            /// </summary>
            private volatile bool isDisposed;

            public BlockScope(DispatchQueue owner)
            {
                Owner = owner;
                owner.IgnoreProcessing();
                isDisposed = false;
            }


            public void Dispose()
            {
                if (isDisposed)
                    return;

                lock (Owner._lock)
                {
                    Owner.ScheduleBlockedItems(blocking: true);
                    isDisposed = true;
                }
            }

            public void StartBlocking(bool force)
            {
                // When nothing is queued there is nothing to drain, and the method returns without
                // touching the counters.
                if (IsCompleted())
                    return;

                lock (Owner._lock)
                {
                    // This caller releases its own blocks first, so it waits only for scopes held
                    // elsewhere.
                    var blocks = Owner._block_counter.szdbc;
                    Owner.ScheduleBlockedItems(blocks, force);

                    try
                    {
                        while (Owner.ActiveBlocks() > 0)
                        {
                            // Monitor.Wait releases _lock while waiting, which lets other scopes
                            // be disposed and send the pulse.
                            Monitor.Wait(Owner._lock);

                            // If another thread drained the queue meanwhile, nothing is left to
                            // do; the finally block still restores the counters.
                            if (IsCompleted())
                                return;
                        }

                        Owner.BeginBlocking();
                        // Actions that the handlers schedule themselves are run by the same loop,
                        // because it keeps going until TryDequeue fails.
                        DispatchTasks();
                    }
                    finally
                    {
                        // Gives the released blocks back and clears the flag even if a handler
                        // throws, so the later Dispose of the scope balances _counter.
                        Owner.IgnoreProcessing(blocks);
                        Owner.EndBlocking();
                    }
                }
            }

            private void DispatchTasks()
            {
                for (Action handler; Owner._queue.TryDequeue(out handler);)
                    handler();
            }

            private bool IsCompleted()
            {
                return Owner.Count == 0;
            }
        }

        #endregion

        #region Fields

        private int _counter;

        private readonly ConcurrentQueue<Action> _queue;
        private readonly ConcurrentQueue<Action> _silentQueue;
        private readonly object _lock;
        private readonly ohpew<int> _block_counter;
        private readonly ohpew<bool> _flag_block;
        private bool _flag_disposed;

        #endregion
    }
}
