/*
 * Unbounded queue: producers add items synchronously and a consumer takes them asynchronously. The
 * collection is its own awaiter. TakeAsync stores its token through WithCancellation and checks
 * IsCompleted; if nothing is queued it hands a continuation to OnCompleted, and GetResult later
 * dequeues. There is one continuation slot and one token field for the whole collection, so a
 * second OnCompleted before the first wakes overwrites the slot. All queue and slot access locks
 * on the queue, and a woken continuation runs inline or on the thread pool depending on
 * tryInlineContinuations.
 */
namespace sprjw
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Threading;

    internal class SimpleAsyncProducerConsumerCollection<T> : qhysy<T>, IDisposable, guryf
    {
        private const string AwaiterOperationFailedMessage = "Awaiter operation failed.";
        /// <summary>
        /// True runs a woken continuation on the thread that signals it. False hands it to
        /// ThreadPool.QueueUserWorkItem.
        /// </summary>
        private readonly bool tryInlineContinuations;
        /// <summary>
        /// Replaced by every WithCancellation call, including each TakeAsync, and read by
        /// OnCompleted and GetResult.
        /// </summary>
        private kdhzo cancellationToken;
        /// <summary>
        /// The waiting consumer's continuation. OnCompleted sets it, and whichever of
        /// EnqueueAndSignal, OnCancellation or Dispose takes it first clears it under the queue
        /// lock.
        /// </summary>
        private Action continuation;
        private jfgaw cancellationRegistration;
        private readonly Queue<T> queue;
        private bool disposed;
        /// <summary>
        /// A failure recorded while registering or waking a continuation. GetResult rethrows it
        /// wrapped and then clears it.
        /// </summary>
        private Exception awaiterException;
        private static readonly WaitCallback InvokeContinuationCallback = state => ((Action)state)();
        private static readonly Action<object> CancellationCallback = state => OnCancellation((SimpleAsyncProducerConsumerCollection<T>)state);

        public SimpleAsyncProducerConsumerCollection() : this(false){}

        public SimpleAsyncProducerConsumerCollection(bool tryInlineContinuations)
        {
            this.tryInlineContinuations = tryInlineContinuations;
            this.queue = new Queue<T>();
            this.cancellationToken = kdhzo.zlidj;
            this.continuation = null;
            this.disposed = false;
            this.awaiterException = null;
        }

        public void Add(T item)
        {
            this.ThrowIfDisposed();
            this.EnqueueItem(item);
        }

        /// <summary>
        /// Enqueues exactly like Add; the item is already queued when pmufe.tojva is returned.
        /// </summary>
        public ziwpc AddAsync(T item)
        {
            this.ThrowIfDisposed();
            this.EnqueueItem(item);
            return pmufe.tojva;
        }

        /// <summary>
        /// Yields an item or fails. It throws OperationCanceledException when GetResult sees the
        /// token's ypwfr, ObjectDisposedException after Dispose, and InvalidOperationException
        /// wrapping awaiterException.
        /// </summary>
        [grzqo(typeof(SimpleAsyncProducerConsumerCollection<>.TakeStateMachine))]
        public rljrw<T> TakeAsync(kdhzo cancellationToken)
        {
            TakeStateMachine stateMachine = default(TakeStateMachine);
            stateMachine.builder = wqupt<T>.jjrwi();
            stateMachine.owner = this;
            stateMachine.cancellationToken = cancellationToken;
            stateMachine.state = -1;
            stateMachine.builder.evhfm<TakeStateMachine>(ref stateMachine);
            return stateMachine.builder.gibxh;
        }

        /// <summary>
        /// Changes and returns this same instance, so the token applies to the whole collection,
        /// not to a single take.
        /// </summary>
        public SimpleAsyncProducerConsumerCollection<T> WithCancellation(kdhzo cancellationToken)
        {
            this.ThrowIfDisposed();
            this.cancellationToken = cancellationToken;
            return this;
        }

        public T[] ToArray()
        {
            this.ThrowIfDisposed();
            lock (this.queue)
            {
                return this.queue.ToArray();
            }
        }

        /// <summary>
        /// Marks the collection disposed and hands any stored continuation to the thread pool, so a
        /// pending TakeAsync resumes and its GetResult throws ObjectDisposedException. A second
        /// call returns at once.
        /// </summary>
        public void Dispose()
        {
            if (this.disposed)
            {
                return;
            }
            muzac.xetyk(new Action(this.DisposeRegistration));
            this.disposed = true;

            Action action;
            lock (this.queue)
            {
                action = this.continuation;
                this.continuation = null;
            }
            if (action != null)
            {
                ThreadPool.QueueUserWorkItem(InvokeContinuationCallback, action);
            }
        }

        protected void ThrowIfDisposed()
        {
            if (this.disposed)
            {
                throw new ObjectDisposedException("SimpleAsyncProducerConsumerCollection");
            }
        }

        private void EnqueueItem(T item)
        {
            SimpleAsyncProducerConsumerCollection<T>.EnqueueAndSignal(this, item, true);
        }

        public SimpleAsyncProducerConsumerCollection<T> GetAwaiter()
        {
            return this;
        }

        /// <summary>
        /// True when at least one item is queued. The count can change once the lock is released,
        /// and OnCompleted allows for that.
        /// </summary>
        public bool IsCompleted
        {
            get
            {
                this.ThrowIfDisposed();
                lock (this.queue)
                {
                    return (this.queue.Count > 0);
                }
            }
        }

        /// <summary>
        /// Checks run in this order: a stored awaiterException first, then the token's ypwfr, then
        /// the dequeue. default(TakeResult) has HasItem false, so reading its Item throws
        /// OperationCanceledException.
        /// </summary>
        public TakeResult GetResult()
        {
            this.ThrowIfDisposed();
            try
            {
                lock (this.queue)
                {
                    if (this.awaiterException != null)
                    {
                        throw new InvalidOperationException(AwaiterOperationFailedMessage, this.awaiterException);
                    }
                    if (this.cancellationToken.ypwfr)
                    {
                        return default(TakeResult);
                    }
                    return this.DequeueItem();
                }
            }
            finally
            {
                // Runs on every exit. A stored exception is therefore reported only once, and the
                // registration is disposed after each take whenever rkrfe is true.
                this.awaiterException = null;
                if (this.cancellationToken.rkrfe)
                {
                    this.cancellationRegistration.Dispose();
                }
            }
        }

        /// <summary>
        /// If items are already queued, the continuation runs at once on the calling thread.
        /// Otherwise it is stored, and when rkrfe is true a callback is registered with this
        /// collection as its state. An exception from registering is kept in awaiterException
        /// rather than thrown.
        /// </summary>
        public void OnCompleted(Action continuation)
        {
            this.ThrowIfDisposed();
            bool hasItems = false;
            lock (this.queue)
            {
                if (this.queue.Count > 0)
                {
                    hasItems = true;
                }
            }
            if (hasItems)
            {
                continuation();
                return;
            }
            lock (this.queue)
            {
                try
                {
                    this.continuation = continuation;
                    if (this.cancellationToken.rkrfe)
                    {
                        this.cancellationRegistration = this.cancellationToken.heygu(CancellationCallback, this);
                    }
                }
                catch (Exception exception)
                {
                    this.awaiterException = exception;
                }
            }
            // Items may arrive between the unlocked count check and the storing of the
            // continuation. This call with addItem false wakes the continuation if the queue is
            // now non-empty, and otherwise leaves it stored.
            SimpleAsyncProducerConsumerCollection<T>.EnqueueAndSignal(this, default(T), false);
        }

        /// <summary>
        /// Under the lock it decides whether to take the stored continuation and may enqueue, then
        /// runs the continuation outside the lock. Example: Add with a waiter stored gives
        /// clearContinuation true, enqueues, and runs the waiter. Add with no waiter just enqueues
        /// and returns. A call from OnCompleted on an empty queue gives clearContinuation false,
        /// sees count 0, and returns with the continuation kept.
        /// </summary>
        private static void EnqueueAndSignal(SimpleAsyncProducerConsumerCollection<T> collection, T item, bool addItem)
        {
            Action action = null;
            bool clearContinuation = false;
            try
            {
                lock (collection.queue)
                {
                    try
                    {
                        // The slot is cleared only when the continuation will run here: a waiter
                        // exists and the queue already holds an item or gets one now.
                        clearContinuation = collection.continuation != null && (collection.queue.Count > 0 | addItem);
                        action = collection.continuation;
                        if (addItem)
                        {
                            collection.queue.Enqueue(item);
                        }
                        if (action == null || collection.queue.Count == 0)
                        {
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        // If anything throws inside the lock, the slot is emptied anyway and the
                        // outer catch queues the action, so the waiter still resumes.
                        clearContinuation = true;
                        throw;
                    }
                    finally
                    {
                        if (clearContinuation)
                        {
                            collection.continuation = null;
                        }
                    }
                }
                if (collection.tryInlineContinuations)
                {
                    Action toInvoke = action;
                    // action is set to null before invoking, so an exception from the continuation
                    // itself is recorded but does not queue it a second time in the catch below.
                    action = null;
                    toInvoke();
                }
                else
                {
                    ThreadPool.QueueUserWorkItem(InvokeContinuationCallback, action);
                }
            }
            catch (Exception exception)
            {
                // Kept for the waiter's GetResult, which throws it wrapped in
                // InvalidOperationException.
                collection.awaiterException = exception;
                if (action != null)
                {
                    ThreadPool.QueueUserWorkItem(InvokeContinuationCallback, action);
                }
            }
        }

        /// <summary>
        /// The caller holds the queue lock. On an empty queue, Queue&lt;T&gt;.Dequeue throws
        /// InvalidOperationException.
        /// </summary>
        private T DequeueItem()
        {
            return this.queue.Dequeue();
        }

        /// <summary>
        /// Cancellation callback: takes the stored continuation, if any, and runs or queues it
        /// while still holding the lock. Monitor locks are reentrant, so an inline continuation
        /// that reaches GetResult on the same thread can take the lock again.
        /// </summary>
        private static void OnCancellation(SimpleAsyncProducerConsumerCollection<T> collection)
        {
            Action action = null;
            try
            {
                lock (collection.queue)
                {
                    action = collection.continuation;
                    if (action == null)
                    {
                        return;
                    }
                    collection.continuation = null;
                    if (collection.tryInlineContinuations)
                    {
                        Action toInvoke = action;
                        action = null;
                        toInvoke();
                    }
                    else
                    {
                        ThreadPool.QueueUserWorkItem(InvokeContinuationCallback, action);
                    }
                }
            }
            catch (Exception exception)
            {
                collection.awaiterException = exception;
                if (action != null)
                {
                    ThreadPool.QueueUserWorkItem(InvokeContinuationCallback, action);
                }
            }
        }

        private void DisposeRegistration()
        {
            this.cancellationRegistration.Dispose();
        }

        /// <summary>
        /// Either an item or a cancellation marker. A value built from a T has HasItem true, while
        /// default(TakeResult) reports IsCanceled and throws from Item.
        /// </summary>
        public struct TakeResult
        {
            [hqnik]
            private T item;
            [hqnik]
            private bool hasItem;
            public TakeResult(T item)
            {
                this.item = item;
                this.hasItem = true;
            }

            public static implicit operator SimpleAsyncProducerConsumerCollection<T>.TakeResult(T item)
            {
                return new SimpleAsyncProducerConsumerCollection<T>.TakeResult(item);
            }

            public T Item
            {
                get
                {
                    if (this.IsCanceled)
                    {
                        throw new OperationCanceledException();
                    }
                    return this.item;
                }
            }

            public bool IsCanceled
            {
                get
                {
                    return !this.hasItem;
                }
            }

            public bool HasItem
            {
                get
                {
                    return this.hasItem;
                }
            }
        }

        /// <summary>
        /// States: -1 running, 0 suspended on the collection itself, -2 finished. The awaiter is
        /// stored as object and cast back on resume.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct TakeStateMachine : fpazv
        {
            public int state;
            public wqupt<T> builder;
            public SimpleAsyncProducerConsumerCollection<T> owner;
            public kdhzo cancellationToken;
            private object awaiter;

            void fpazv.dmbxv()
            {
                int currentState = this.state;
                SimpleAsyncProducerConsumerCollection<T> collection = this.owner;
                T result;
                try
                {
                    SimpleAsyncProducerConsumerCollection<T> collectionAwaiter;
                    if (currentState != 0)
                    {
                        collection.ThrowIfDisposed();
                        // WithCancellation writes this call's token into the shared collection
                        // before IsCompleted is checked.
                        collectionAwaiter = collection.WithCancellation(this.cancellationToken).GetAwaiter();
                        if (!collectionAwaiter.IsCompleted)
                        {
                            this.state = 0;
                            this.awaiter = collectionAwaiter;
                            this.builder.zvbdk<SimpleAsyncProducerConsumerCollection<T>, TakeStateMachine>(ref collectionAwaiter, ref this);
                            return;
                        }
                    }
                    else
                    {
                        collectionAwaiter = (SimpleAsyncProducerConsumerCollection<T>)this.awaiter;
                        this.awaiter = null;
                        this.state = -1;
                    }
                    TakeResult takeResult = collectionAwaiter.GetResult();
                    // For a canceled result, Item throws OperationCanceledException, which the
                    // catch passes to builder.uaopt.
                    result = takeResult.Item;
                }
                catch (Exception exception)
                {
                    this.state = -2;
                    this.builder.uaopt(exception);
                    return;
                }
                this.state = -2;
                this.builder.cwvdu(result);
            }

            void fpazv.uitks(fpazv stateMachine)
            {
                this.builder.phllb(stateMachine);
            }
        }
    }
}
