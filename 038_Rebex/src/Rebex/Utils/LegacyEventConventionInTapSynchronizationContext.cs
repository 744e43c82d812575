using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Tasks;
using Rebex.Utils.Functional;

namespace Rebex.Utils
{
    /// <summary>
    /// Provides integration layer for TAP methods needing to support old event based model.
    /// If sync method is called, the implicit synchronization context will force async operations 
    /// to raise events on the same thread as is the root sync method called. This is eliminates potential 
    /// races due to different thread affinity.
    /// Following cases are supported by this custom synchronization context:
    ///	(1) Sync method calling other sync and async methods
    ///	(2) Async method calling other sync and asyn methods
    ///	(3) Async method called from another async method
    ///	(4) Async method called from sync method
    /// Other cases are not supported because it would probably lead to a deadlock. Such case is:
    /// (5) Sync method calling async method(s) 
    /// This case is not listed because it can not be implemented synchronously.
    /// In the implementation, any async method when invoking event is checking if there is an instance of custom synchronization context
    /// (registered for the thread by its managed thread id) initialized when root sync method call started. If there is one, 
    /// the custom synchronization context is used to raise the invoke method provided by this custom synchronization context. 
    /// The invoke method is by default executing delegate synchronously. If root method is async one, than there is no need for custom 
    /// synchronization context items to be run, because events are fired on whatever thread is used.
    /// But in case this custom methods prototype is syncchronous, delegates to be executed are saved to BlockingCollection and 
    /// executed afterwards by comsumer of this custom synchronization context instance.
    /// </summary>
    internal class LegacyEventConventionInTapSynchronizationContext : SynchronizationContext, IDisposable
    {
        private const int DEFAULT_INITIAL_OPERATION_COUNT = 0;
        private const string CONTEXT_FOR_THREAD_ALREADY_EXISTS_ERROR = "LegacyEventConventionInTapSynchronizationContext for thread '{0}' already created.";
        /// <summary>
        /// One context per managed thread id. The constructor registers the instance here and
        /// Dispose removes it, so lookups by the current thread find the context created on that
        /// thread.
        /// </summary>
        private static readonly ConcurrentDictionary<int, LegacyEventConventionInTapSynchronizationContext> _instances = new ConcurrentDictionary<int, LegacyEventConventionInTapSynchronizationContext>();
        private const int DEFAULT_INITIAL_REF_COUNT = 1;
        private const string UNEXPECTED_THREAD_FOR_CALLBACKS_ERROR = "Detected unexpected thread (#Id = {0}). Callbacks should run on thread with id '{1}', which created this instance.";

        /// <summary>
        /// Pairs a callback with its state and a task completion source, so that a thread
        /// posting the callback can wait until the callback has been run on the creating thread.
        /// The Unit result type is used only because the completion source needs a type argument
        /// (the callback itself returns nothing).
        /// </summary>
        public struct SendOrPostCallbackStatePair
        {
            [ReadOnlyField]
            private SendOrPostCallback _callback;

            [ReadOnlyField]
            private object State;

            [ReadOnlyField]
            public PreventInliningTaskCompletionSource<Unit> CallbackTcs;

            /// <summary>
            /// Each pair gets its own completion source, so a thread that queues a callback can
            /// wait for exactly that callback and no other.
            /// </summary>
            public SendOrPostCallbackStatePair(SendOrPostCallback callback, object state)
            {
                _callback = callback;
                State = state;
                CallbackTcs = new PreventInliningTaskCompletionSource<Unit>();
            }

            /// <summary>
            /// Runs on the creating thread from RunCallbacks. A throwing callback is stored in the
            /// completion source instead of escaping, so the consuming loop keeps going and the
            /// waiting thread rethrows the exception.
            /// </summary>
            public void Run()
            {
                try
                {
                    _callback(State);
                    CallbackTcs.SetResult(Unit.Default);
                }
                catch (Exception ex)
                {
                    CallbackTcs.SetException(ex);
                }
            }
        }

        public static IDictionary<int, LegacyEventConventionInTapSynchronizationContext> Instances
        {
            get { return _instances; }
        }

        private readonly SynchronizationContext _capturedSyncContext;
        private readonly int _capturedCreateThreadId;
        private readonly BlockingCollection<SendOrPostCallbackStatePair> _callBacks;
        private int _operationCount;
        private readonly RefCountedDisposable<LegacyEventConventionInTapSynchronizationContext> _refCountedThis;
        private bool _isDisposed;

        /// <summary>
        /// Current is read before this instance is installed anywhere, so Post and Send fall back
        /// to whatever context the creating thread had. The callback queue exists only for a
        /// synchronous root, because only there does the creating thread block and drain callbacks.
        /// </summary>
        private LegacyEventConventionInTapSynchronizationContext(bool rootMethodIsSynchronous)
        {
            RootMethodIsSynchronous = rootMethodIsSynchronous;

            _capturedSyncContext = Current;
            _capturedCreateThreadId = Thread.CurrentThread.ManagedThreadId;
            _operationCount = DEFAULT_INITIAL_OPERATION_COUNT;

            // We have more work for sync operations on bound thread.
            if (rootMethodIsSynchronous)
            {
                _callBacks = new BlockingCollection<SendOrPostCallbackStatePair>();
            }

            // Creating a second context on the same thread throws. Registration happens before the
            // ref counter exists, so a failed constructor leaves nothing registered.
            if (!_instances.TryAdd(_capturedCreateThreadId, this))
            {
                throw new InvalidOperationException(StringUtil.Format(CONTEXT_FOR_THREAD_ALREADY_EXISTS_ERROR, _capturedCreateThreadId));
            }

            // The creator holds the first reference. A scope that reuses an existing context adds
            // one more, and each scope's Dispose releases one.
            _refCountedThis = new RefCountedDisposable<LegacyEventConventionInTapSynchronizationContext>(DEFAULT_INITIAL_REF_COUNT, this);

            IsCompleted = false;

            _isDisposed = false;
        }

        public static LegacyEventConventionInTapSynchronizationContext CreateForSyncMethodRoot()
        {
            return new LegacyEventConventionInTapSynchronizationContext(true);
        }

        public static LegacyEventConventionInTapSynchronizationContext CreateForAsyncMethodRoot()
        {
            return new LegacyEventConventionInTapSynchronizationContext(false);
        }

        /// <summary>
        /// An existing context is returned as is, even if it was created for an asynchronous root.
        /// Its RootMethodIsSynchronous is not changed.
        /// </summary>
        public static LegacyEventConventionInTapSynchronizationContext GetOrCreateForSyncMethodRoot()
        {
            Optional<LegacyEventConventionInTapSynchronizationContext> legacyEventConventionInTapSynchronizationContext =
                _instances.TryGetValue(Thread.CurrentThread.ManagedThreadId);

            if (legacyEventConventionInTapSynchronizationContext.IsSome)
            {
                return legacyEventConventionInTapSynchronizationContext.UnsafeGetValue();
            }
            return new LegacyEventConventionInTapSynchronizationContext(true);
        }

        public static LegacyEventConventionInTapSynchronizationContext GetOrCreateForAsyncMethodRoot()
        {
            Optional<LegacyEventConventionInTapSynchronizationContext> legacyEventConventionInTapSynchronizationContext =
                _instances.TryGetValue(Thread.CurrentThread.ManagedThreadId);

            if (legacyEventConventionInTapSynchronizationContext.IsSome)
            {
                return legacyEventConventionInTapSynchronizationContext.UnsafeGetValue();
            }
            return new LegacyEventConventionInTapSynchronizationContext(false);
        }

        /// <summary>
        /// A new context already starts with one reference from its constructor. A reused one is
        /// incremented, so every scope's DecrementRef on Dispose stays balanced.
        /// </summary>
        public static LegacyEventConventionInTapSynchronizationContextScope CreateContextScopeForSyncMethod()
        {
            Optional<LegacyEventConventionInTapSynchronizationContext> legacyEventConventionInTapSynchronizationContext =
                _instances.TryGetValue(Thread.CurrentThread.ManagedThreadId);

            if (legacyEventConventionInTapSynchronizationContext.IsNone)
            {
                return new LegacyEventConventionInTapSynchronizationContextScope(CreateForSyncMethodRoot(), true);
            }

            // if there is already a context for this thread,
            // increment the RefCounter and return the scope object with this context with isScopeForSyncMethod set to true.
            var context = legacyEventConventionInTapSynchronizationContext.UnsafeGetValue();
            context.IncrementRef();
            return new LegacyEventConventionInTapSynchronizationContextScope(context, true);
        }

        public static LegacyEventConventionInTapSynchronizationContextScope CreateContextScopeForAsyncMethod()
        {
            Optional<LegacyEventConventionInTapSynchronizationContext> legacyEventConventionInTapSynchronizationContext =
                _instances.TryGetValue(Thread.CurrentThread.ManagedThreadId);

            if (legacyEventConventionInTapSynchronizationContext.IsNone)
            {
                return new LegacyEventConventionInTapSynchronizationContextScope(CreateForAsyncMethodRoot(), false);
            }

            // if there is already a context for this thread,
            // increment the RefCounter and return the scope object with this context with isScopeForSyncMethod set to false.
            var context = legacyEventConventionInTapSynchronizationContext.UnsafeGetValue();
            context.IncrementRef();
            return new LegacyEventConventionInTapSynchronizationContextScope(context, false);
        }

        /// <summary>
        /// Context scope to indicate in invocation of methods with given context, that there is already 
        /// context set and no another context should be created.
        /// </summary>
        public class LegacyEventConventionInTapSynchronizationContextScope : IDisposable
        {
            private readonly bool _isScopeForSyncMethod;

            /// <summary>
            /// Every scope counts one started operation on its context.
            /// </summary>
            public LegacyEventConventionInTapSynchronizationContextScope(LegacyEventConventionInTapSynchronizationContext context,
                bool isScopeForSyncMethod)
            {
                if (context == null)
                {
                    throw new ArgumentNullException("context");
                }

                _isScopeForSyncMethod = isScopeForSyncMethod;
                Context = context;
                Context.OperationStarted();
            }

            public LegacyEventConventionInTapSynchronizationContext Context { get; private set; }

            public void Dispose()
            {
                // Only an asynchronous scope completes its operation on Dispose. A synchronous
                // scope leaves its count raised, so the queue stays open while the root drains
                // callbacks.
                if (!_isScopeForSyncMethod)
                {
                    Context.OperationCompleted();
                }

                Context.DecrementRef();
            }
        }

        public bool RootMethodIsSynchronous { get; private set; }

        public bool IsCompleted { get; private set; }

        public int CurrentRefCounter { get { return _refCountedThis.CurrentRefCounter; } }

        public int IncrementRef()
        {
            throwIfDisposed();
            return _refCountedThis.IncrementRef();
        }

        public int DecrementRef()
        {
            throwIfDisposed();
            return _refCountedThis.DecrementRef();
        }

        /// <summary>
        /// Order of fallbacks: a synchronous root first queues or runs the callback. Otherwise the
        /// captured context gets it, and with none the callback runs on the thread pool without
        /// anyone waiting for it.
        /// </summary>
        public override void Post(SendOrPostCallback d, object state)
        {
            throwIfDisposed();

            if (d == null)
            {
                throw new ArgumentNullException("d");
            }

            // Post is either called from user code or when async method is invoked from another thread 
            if (handleCallbackForSyncMethodRoot(d, state))
            {
                return;
            }

            if (_capturedSyncContext != null)
            {
                _capturedSyncContext.Post(d, state);
                return;
            }

            TaskTools.Run(obj => d(obj), state).Forget();
        }

        /// <summary>
        /// Same order as Post. The difference is that without a captured context the callback runs
        /// inline on the calling thread.
        /// </summary>
        public override void Send(SendOrPostCallback d, object state)
        {
            throwIfDisposed();

            if (d == null)
            {
                throw new ArgumentNullException("d");
            }

            // Send is either called from user code or when async method is invoked from another thread 
            if (handleCallbackForSyncMethodRoot(d, state))
            {
                return;
            }

            if (_capturedSyncContext == null)
            {
                d(state);
                return;
            }

            _capturedSyncContext.Send(d, state);
        }

        public override void OperationStarted()
        {
            throwIfDisposed();

            // Interlocked because operations may start and complete on different threads.
            Interlocked.Increment(ref _operationCount);
        }

        public override void OperationCompleted()
        {
            throwIfDisposed();

            // note - decrement should be with the same count with which OperationStared is called
            // otherwise, RunCallbacks would never end!!!
            if (Interlocked.Decrement(ref _operationCount) != 0) return;

            if (_callBacks != null)
            {
                _callBacks.CompleteAdding();
            }

            IsCompleted = true;
        }

        /// <summary>
        /// Runs queued callbacks on the thread which created this instance until all operations are completed.
        /// </summary>
        public void RunCallbacks()
        {
            if (!currentThreadIsCapturedCreateContextThread())
            {
                throw new InvalidOperationException(StringUtil.Format(UNEXPECTED_THREAD_FOR_CALLBACKS_ERROR, Thread.CurrentThread.ManagedThreadId, _capturedCreateThreadId));
            }

            // custom implementation of SynchronizationContext starts here.
            // this foreach blocks until the BlockingCollection is empty and all items marked for complete adding.
            foreach (var callback in _callBacks.GetConsumingEnumerable())
            {
                callback.Run();
            }
        }

        /// <summary>
        /// Returns the same instance, so every copy shares one queue, one operation count and one
        /// registration.
        /// </summary>
        public override SynchronizationContext CreateCopy()
        {
            return this;
        }

        /// <summary>
        /// Removing the registration lets the thread create a new context later. After this,
        /// members guarded by throwIfDisposed throw ObjectDisposedException, and adding to the
        /// disposed queue throws too.
        /// </summary>
        public void Dispose()
        {
            LegacyEventConventionInTapSynchronizationContext context;
            _instances.TryRemove(_capturedCreateThreadId, out context);
            if (_callBacks != null)
            {
                _callBacks.Dispose();
            }

            _isDisposed = true;
        }

        private void throwIfDisposed()
        {
            if (_isDisposed)
            {
                throw new ObjectDisposedException(typeof(LegacyEventConventionInTapSynchronizationContext).Name);
            }
        }

        /// <summary>
        /// Returns true when the callback has been fully handled on the synchronous path. The
        /// caller then must not forward it again.
        /// </summary>
        private bool handleCallbackForSyncMethodRoot(SendOrPostCallback d, object state)
        {
            // def post/send only running if we're dealing with sync method (implementation on sync path)
            if (!RootMethodIsSynchronous) return false;

            // it is faster to run it synchronously on same thread if possible
            if (currentThreadIsCapturedCreateContextThread())
            {
                d(state);
                return true;
            }

            // Callback are queued and can be run later.
            var callback = new SendOrPostCallbackStatePair(d, state);
            // The posting thread waits until the creating thread runs the callback. Any exception
            // from the callback surfaces here on the posting thread. Adding after CompleteAdding
            // throws InvalidOperationException.
            _callBacks.Add(callback);

            callback.CallbackTcs.Task.WaitAndRethrowFirstException();

            return true;
        }

        private bool currentThreadIsCapturedCreateContextThread()
        {
            var currentThreadId = Thread.CurrentThread.ManagedThreadId;

            return currentThreadId == _capturedCreateThreadId;
        }
    }
}
