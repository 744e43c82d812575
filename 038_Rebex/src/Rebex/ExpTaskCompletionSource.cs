/*
 * Wraps a TaskCompletionSource<T> so that every completion goes through a handler chosen once per
 * T. When SuppFeatures.RunContinuationsAsynchronously is true, the source is created with
 * TaskCreationOptions.RunContinuationsAsynchronously and AsyncCompletionSource completes it
 * directly. Otherwise CompletionSource routes each call to the *OnCompleted extensions of
 * TaskCompletionSourceExt. The flag is set once from Enviro.IsDebug in a static constructor, so
 * CreateSource and the handler always agree. TaskExtensions copy a finished task's outcome into a
 * wrapper.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace Rebex
{
    [DebuggerStepThrough]
    internal class ExpTaskCompletionSource<T>
    {
        /// <summary>
        /// Not readonly because Reset replaces it, and the Task property always reflects whichever
        /// source is current.
        /// </summary>
        private TaskCompletionSource<T> _completionSource;
        /// <summary>
        /// A stateless handler shared by every wrapper of this T; it is fixed at construction and
        /// survives Reset.
        /// </summary>
        private readonly ICompletionSourceHandler<T> _handler;

        public ExpTaskCompletionSource()
        {
            _completionSource = CreateSource();
            _handler = CompletionSourceHandler<T>.Handler;
        }

        public bool TrySetException(Exception exception)
        {
            bool res = _handler.TrySetException(exception, _completionSource);
            // Only when this call actually faulted the task: reading Task.Exception marks the
            // fault as observed, so the task is not reported as an unobserved exception when it is
            // collected. If the Try failed, the task was completed elsewhere and is left alone.
            if (res && _completionSource.Task.Exception != null)
                ConsumeException(_completionSource.Task.Exception);
            return res;
        }

        public bool TrySetException(System.Collections.Generic.IEnumerable<Exception> exceptions)
        {
            bool res = _handler.TrySetException(exceptions, _completionSource);
            if (res && _completionSource.Task.Exception != null)
                ConsumeException(_completionSource.Task.Exception);
            return res;
        }

        public void SetException(Exception exception)
        {
            // Unlike the Try form, both handlers throw InvalidOperationException if the task is
            // already complete, so the check below is reached only after a successful fault.
            _handler.SetException(exception, _completionSource);
            if (_completionSource.Task.Exception != null)
                ConsumeException(_completionSource.Task.Exception);
        }

        public void SetException(System.Collections.Generic.IEnumerable<Exception> exceptions)
        {
            _handler.SetException(exceptions, _completionSource);
            if (_completionSource.Task.Exception != null)
                ConsumeException(_completionSource.Task.Exception);
        }

        public bool TrySetResult(T result)
        {
            // A result carries no exception, so no observation step follows.
            return _handler.TrySetResult(result, _completionSource);
        }

        public void SetResult(T result)
        {
            _handler.SetResult(result, _completionSource);
        }

        public bool TrySetCanceled()
        {
            bool res = _handler.TrySetCanceled(_completionSource);
            if (res && _completionSource.Task.Exception != null)
                ConsumeException(_completionSource.Task.Exception);
            return res;
        }

        public void SetCanceled()
        {
            _handler.SetCanceled(_completionSource);
            if (_completionSource.Task.Exception != null)
                ConsumeException(_completionSource.Task.Exception);
        }

        /// <summary>
        /// Read this again after Reset, because a Task obtained earlier belongs to the replaced
        /// source.
        /// </summary>
        public Task<T> Task { get { return _completionSource.Task; } }

        public void Reset()
        {
            // A pending task is canceled so that code awaiting it ends with a cancellation instead
            // of waiting on a source nobody will complete. An already finished task keeps its
            // outcome.
            if (!_completionSource.Task.IsCompleted)
            {
                // This goes to the raw source, bypassing _handler, so the cancellation is applied
                // directly even when the handler routes through the *OnCompleted extensions.
                _completionSource.TrySetCanceled();
            }

            _completionSource = CreateSource();
        }

        private static TaskCompletionSource<T> CreateSource()
        {
            // Uses the same flag the handler was chosen from, so the source options and the
            // completion path always match.
            return SuppFeatures.RunContinuationsAsynchronously ? new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously) : new TaskCompletionSource<T>();
        }

        internal static void ConsumeException(Exception exception)
        {
        }

        /// <summary>
        /// A cached delegate that creates a fresh wrapper, for callers that need a Func factory.
        /// </summary>
        public static readonly Func<ExpTaskCompletionSource<T>> Factory = () => new ExpTaskCompletionSource<T>();
    }

    /// <summary>
    /// Holds a process-wide flag computed once in the static constructor; the setter is private and
    /// only that constructor calls it.
    /// </summary>
    internal class SuppFeatures
    {
        private static bool _rae;

        static SuppFeatures()
        {
            RunContinuationsAsynchronously = Rae();
        }

        public static bool RunContinuationsAsynchronously
        {
            get { return _rae; }
            private set { _rae = value; }
        }

        private static bool Rae()
        {
            // True only when Enviro.IsDebug is true; otherwise the synchronous handler and a plain
            // TaskCompletionSource are used.
            if (Enviro.IsDebug)
                return true;
            return false;
        }
    }

    /// <summary>
    /// The static constructor runs once per T and fixes Handler for that T, reading the inherited
    /// flag.
    /// </summary>
    internal class CompletionSourceHandler<T> : SuppFeatures
    {
        private static ICompletionSourceHandler<T> _handler;

        static CompletionSourceHandler()
        {
            Handler = RunContinuationsAsynchronously ? AsyncCompletionSource<T>.AsyncCompl : CompletionSource<T>.SyncCompl;
        }

        public static ICompletionSourceHandler<T> Handler
        {
            get { return _handler; }
            private set { _handler = value; }
        }
    }

    /// <summary>
    /// Forwards to the *OnCompleted extensions, which queue the completion as a work item and then
    /// wait on source.Task before returning. One shared instance serves every source of T.
    /// </summary>
    internal class CompletionSource<T> : ICompletionSourceHandler<T>
    {
        public static ICompletionSourceHandler<T> SyncCompl
        {
            get { return _syncCompl; }
        }

        public bool TrySetResult(T result, TaskCompletionSource<T> tcs)
        {
            return tcs.TrySetResultOnCompleted(result);
        }

        public void SetResult(T result, TaskCompletionSource<T> tcs)
        {
            tcs.SetResultOnCompleted(result);
        }

        public bool TrySetException(System.Collections.Generic.IEnumerable<Exception> exception, TaskCompletionSource<T> tcs)
        {
            return tcs.TrySetExceptionOnCompleted(exception);
        }

        public bool TrySetException(Exception exception, TaskCompletionSource<T> tcs)
        {
            return tcs.TrySetExceptionOnCompleted(exception);
        }

        public void SetException(System.Collections.Generic.IEnumerable<Exception> exception, TaskCompletionSource<T> tcs)
        {
            tcs.SetExceptionOnCompleted(exception);
        }

        public void SetException(Exception exception, TaskCompletionSource<T> tcs)
        {
            tcs.SetExceptionOnCompleted(exception);
        }

        public void SetCanceled(TaskCompletionSource<T> tcs)
        {
            tcs.SetCanceledOnCompleted();
        }

        public bool TrySetCanceled(TaskCompletionSource<T> tcs)
        {
            return tcs.TrySetCanceledOnCompleted();
        }

        /// <summary>
        /// The static initializer runs before SyncCompl is first read, so the getter never returns
        /// null even though this field is declared after it.
        /// </summary>
        private static ICompletionSourceHandler<T> _syncCompl = new CompletionSource<T>();
    }

    /// <summary>
    /// Forwards straight to the TaskCompletionSource methods. The Set* forms throw
    /// InvalidOperationException on an already completed task, while the Try* forms return false.
    /// </summary>
    internal class AsyncCompletionSource<T> : ICompletionSourceHandler<T>
    {
        public static ICompletionSourceHandler<T> AsyncCompl
        {
            get { return _asyncCompl; }
        }

        public bool TrySetResult(T result, TaskCompletionSource<T> tcs)
        {
            return tcs.TrySetResult(result);
        }

        public void SetResult(T result, TaskCompletionSource<T> tcs)
        {
            tcs.SetResult(result);
        }

        public bool TrySetException(System.Collections.Generic.IEnumerable<Exception> exception, TaskCompletionSource<T> tcs)
        {
            return tcs.TrySetException(exception);
        }

        public bool TrySetException(Exception exception, TaskCompletionSource<T> tcs)
        {
            return tcs.TrySetException(exception);
        }

        public void SetException(System.Collections.Generic.IEnumerable<Exception> exception, TaskCompletionSource<T> tcs)
        {
            tcs.SetException(exception);
        }

        public void SetException(Exception exception, TaskCompletionSource<T> tcs)
        {
            tcs.SetException(exception);
        }

        public bool TrySetCanceled(TaskCompletionSource<T> tcs)
        {
            return tcs.TrySetCanceled();
        }

        public void SetCanceled(TaskCompletionSource<T> tcs)
        {
            tcs.SetCanceled();
        }

        private static ICompletionSourceHandler<T> _asyncCompl = new AsyncCompletionSource<T>();
    }

    /// <summary>
    /// Copies the final state of an already finished task into an ExpTaskCompletionSource without
    /// attaching any continuation.
    /// </summary>
    internal static class TaskExtensions
    {
        /// <summary>
        /// The constraint TRR : TR lets, for example, a Task&lt;string&gt; feed a consumer of
        /// object.
        /// </summary>
        public static void LazyContinueWithSimple<TR, TRR>(this ExpTaskCompletionSource<TR> consumer, Task<TRR> workerTask) where TRR : TR
        {
            if (consumer == null)
                throw new ArgumentNullException("consumer");
            if (workerTask == null)
                throw new ArgumentNullException("workerTask");

            // The task must already be finished; a running task throws ArgumentException here
            // instead of blocking.
            if (!workerTask.IsCompleted)
                throw new ArgumentException("workerTask");

            // Fault and cancellation are handled first, so reaching the next line means the task
            // ran to completion and Result returns without blocking.
            if (consumer.ContinueWithFaultState<TR>(workerTask))
                return;

            // This is the Try form: if the consumer was already completed elsewhere, the worker's
            // result is dropped silently.
            consumer.TrySetResult(workerTask.Result);
        }

        public static void LazyContinueWithNorValue<TR>(this ExpTaskCompletionSource<TR> consumer, Task workerTask)
        {
            if (consumer == null)
                throw new ArgumentNullException("consumer");
            if (workerTask == null)
                throw new ArgumentNullException("workerTask");

            if (!workerTask.IsCompleted)
                throw new ArgumentException("workerTask");

            if (consumer.ContinueWithFaultState(workerTask))
                return;

            // A plain Task has no value, so the consumer receives default(TR), which is null for
            // reference types or 0 for int.
            consumer.TrySetResult(default(TR));
        }

        private static bool ContinueWithFaultState<TR>(this ExpTaskCompletionSource<TR> consumer, Task workerTask)
        {
            // Faulted is checked before canceled. A true return means the consumer was handed an
            // outcome, or was already complete.
            switch (workerTask.IsFaulted)
            {
                case true:
                    // InnerExceptions is passed instead of the AggregateException itself, so the
                    // consumer's task is not wrapped twice: a single IOException stays a single
                    // IOException inside the consumer's aggregate.
                    consumer.TrySetException(workerTask.Exception.InnerExceptions);
                    return true;
                default:
                    if (workerTask.IsCanceled)
                    {
                        consumer.TrySetCanceled();
                        return true;
                    }
                    return false;
            }
        }
    }
}
