/*
 * Routes callbacks for an asynchronous operation to the right context. GetCurrent uses a
 * LegacyEventConventionInTapSynchronizationContext registered for the current thread, or else an
 * AsyncOperation that captures the current SynchronizationContext. The CreateTapContext methods
 * always use a new TAP context. Post queues a callback, Call waits until its callback has run, and
 * PostOperationCompleted delivers the final callback and marks the context completed, after which
 * all three throw InvalidOperationException. With no TAP context and a captured context that is
 * absent or the plain base SynchronizationContext, callbacks run inline on the calling thread.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Rebex.Utils
{
    internal class OperationContext
    {
        /// <summary>
        /// Set only by the parameterless constructor, so it is null whenever a TAP context is used.
        /// </summary>
        private readonly AsyncOperation _operation;
        private readonly LegacyEventConventionInTapSynchronizationContext _legacyEventContext;
        private bool _completed;

        private OperationContext()
        {
            _operation = AsyncOperationManager.CreateOperation(this);
        }

        private OperationContext(LegacyEventConventionInTapSynchronizationContext legacyEventContext)
        {
            _legacyEventContext = legacyEventContext;
        }

        public static OperationContext GetCurrent()
        {
            // The lookup is keyed by managed thread id, so only a TAP context registered for this
            // very thread is found.
            var legacyContext =
              LegacyEventConventionInTapSynchronizationContext.Instances
                .TryGetValue(System.Threading.Thread.CurrentThread.ManagedThreadId);
            
            if (!legacyContext.IsSome)
                return new OperationContext();
            else
                return new OperationContext(legacyContext.UnsafeGetValue());
        }

        public static OperationContext CreateTapContextForSyncMethod()
        {
            return new OperationContext(LegacyEventConventionInTapSynchronizationContext.CreateForSyncMethodRoot());
        }

        public static OperationContext CreateTapContextForAsyncMethod()
        {
            return new OperationContext(LegacyEventConventionInTapSynchronizationContext.CreateForAsyncMethodRoot());
        }

        public static LegacyEventConventionInTapSynchronizationContext.LegacyEventConventionInTapSynchronizationContextScope CreateContextScopeForSyncMethod()
        {
            return LegacyEventConventionInTapSynchronizationContext.CreateContextScopeForSyncMethod();
        }

        public static LegacyEventConventionInTapSynchronizationContext.LegacyEventConventionInTapSynchronizationContextScope CreateContextScopeForAsyncMethod()
        {
            return LegacyEventConventionInTapSynchronizationContext.CreateContextScopeForAsyncMethod();
        }

        /// <summary>
        /// hasTAPContext is tested first, so _operation, which is null with a TAP context, is never
        /// read in that case.
        /// </summary>
        bool IsDefaultContext => !hasTAPContext() && (_operation.SynchronizationContext == null ||
            _operation.SynchronizationContext.GetType() == typeof(SynchronizationContext));

        public bool CanRaiseEventFromAllThreads => (!hasTAPContext() || !_legacyEventContext.RootMethodIsSynchronous);

        void CheckCompleted()
        {
            // Both kinds of completion count: the local flag set by PostOperationCompleted and the
            // completion of the shared TAP context.
            if (_completed || (hasTAPContext() && _legacyEventContext.IsCompleted))
                throw new InvalidOperationException("Operation already completed.");
        }

        public void PostOperationCompleted<T>(bool suppressContext,
            Action<T> action, T args)
        {
            CheckCompleted();
            // Set before dispatching, so a second completion attempt fails even if the first
            // action has not run yet.
            _completed = true;

            // suppressContext forces the final callback to run inline on the calling thread,
            // whatever context was captured.
            if (suppressContext || IsDefaultContext)
                action(args);
            else if (hasTAPContext())
                _legacyEventContext.Post((state) => action((T)state), args);
            else
                _operation.PostOperationCompleted((_) => action(args), null);
        }

        public void Post<T>(Action<T> action, T args)
        {
            CheckCompleted();

            if (hasTAPContext())
                _legacyEventContext.Post((state) => action((T)state), args);
            else if (IsDefaultContext)
                action(args);
            else
                _operation.Post(_ => action(args), null);
        }

        public void Call<T>(Action<T> action, T args)
        {
            CheckCompleted();

            if (hasTAPContext())
                _legacyEventContext.Send((state) => action((T)state), args);
            else if (IsDefaultContext)
                action(args);
            else
            {
                using (var signal = new ManualResetEvent(false))
                {
                    // The finally block sets the signal even when the action throws, so the
                    // waiting thread is released; this method does not rethrow that exception to
                    // the caller.
                    _operation.Post((_) => { try { action(args); } finally { signal.Set(); } }, null);
                    signal.WaitOne();
                }
            }
        }

        private bool hasTAPContext()
        {
            return _legacyEventContext != null;
        }
    }
}
