using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;

using Rebex;

namespace Rebex
{
    /// <summary>
    /// Contains extensions methods for <see cref="TaskCompletionSource{T}"/>.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    static class TaskCompletionSourceExt
    {
        /// <summary>
        /// Error text for exceptions thrown when <see cref="Task"/> is in a state which does not allow transition to the specified state.
        /// </summary>
        public const string FinalState = "An attempt was made to transition a task to a final state when it had already completed.";

        /// <summary>
        /// Value added to a task's counter on each call. The first caller for a task sees exactly
        /// this value, which is how it knows it is the first.
        /// </summary>
        const int BacthSize = 1;

        /// <summary>
        /// Maps Task.Id to the number of completion calls currently in flight for that task. The
        /// entry is removed by the caller that saw the first count.
        /// </summary>
        static readonly ConcurrentDictionary<int, int> outstanding = new ConcurrentDictionary<int, int>();

        static readonly Func<int, int> toFirst = _ => BacthSize;
        static readonly Func<int, int, int> toSecond = (_, i) => i += BacthSize;

        /// <summary>
        /// Runs on a thread-pool thread, so the task's continuations run there and not inline on
        /// the thread that asked for completion.
        /// </summary>
        static readonly WaitCallback callback = state => ((IntTaskSource)state).Complete();

        #region set result wrappers
        /// <summary>
        /// Attempts to transition the completion source into the RanToCompletion state.
        /// </summary>
        /// <typeparam name="T">The type of the Task<typeparamref name="T"/> returned by completion source's Task property.</typeparam>
        /// <param name="source">Task completion source.</param>
        /// <param name="result">The result value to bind to this completion source's Task property.</param>
        /// <returns>True if the operation was successful; otherwise, false.</returns>
        /// <exception cref="System.ArgumentNullException">If <paramref name="source"/> is null.</exception>
        public static bool TrySetResultOnCompleted<T>(this TaskCompletionSource<T> source, T result)
        {
            if (source == null)
                throw new ArgumentNullException("source");

            var values = IntTaskSource.CreateTrySetResult(source, result);
            bool res = BatchingTaskStart(values, false);
            return res;
        }

        /// <summary>
        /// Transitions the completion source into the RanToCompletion state with <paramref name="result"/> result.
        /// </summary>
        /// <typeparam name="T">The type of the Task<typeparamref name="T"/> returned by completion source's Task property.</typeparam>
        /// <param name="source">Task completion source.</param>
        /// <param name="result">The result value to bind to this completion source's Task property.</param>
        /// <exception cref="System.ArgumentNullException">If <paramref name="source"/> is null.</exception>
        public static void SetResultOnCompleted<T>(this TaskCompletionSource<T> source, T result)
        {
            if (source == null)
                throw new ArgumentNullException("source");

            var values = IntTaskSource.CreateSetResult(source, result);
            BatchingTaskStart(values, true);
        }

        /// <summary>
        /// Transitions the completion source into the Faulted state and caches the errors.
        /// The faults contained by the specified <see cref="AggregateException"/>.
        /// </summary>
        /// <typeparam name="T">The type of the Task<typeparamref name="T"/> returned by completion source's Task property.</typeparam>
        /// <param name="source">Task completion source.</param>
        /// <param name="exceptions">The exceptions to bind to this completion source's Task.</param>
        /// <returns>True if the operation was successful; otherwise, false.</returns>
        /// <exception cref="System.ArgumentNullException">If <paramref name="source"/> is null.</exception>
        public static bool TrySetExceptionOnCompleted<T>(this TaskCompletionSource<T> source, IEnumerable<Exception> exceptions)
        {
            if (source == null)
                throw new ArgumentNullException("source");

            var values = IntTaskSource.CreateTrySetExceptions(source, exceptions);
            bool res = BatchingTaskStart(values, false);
            return res;
        }

        /// <summary>
        /// Attempts to transition the completion source into the Faulted state with <paramref name="exception"/> default exception.
        /// </summary>
        /// <typeparam name="T">The type of the Task<typeparamref name="T"/> returned by completion source's Task property.</typeparam>
        /// <param name="source">Task completion source.</param>
        /// <param name="exception">The exception to bind to this completion source's Task.</param>
        /// <returns>True if the operation was successful; otherwise, false.</returns>
        /// <exception cref="System.ArgumentNullException">If <paramref name="source"/> is null.</exception>
        public static bool TrySetExceptionOnCompleted<T>(this TaskCompletionSource<T> source, Exception exception)
        {
            if (source == null)
                throw new ArgumentNullException("source");

            var values = IntTaskSource.CreateTrySetException(source, exception);
            bool res = BatchingTaskStart(values, false);
            return res;
        }

        /// <summary>
        /// Transitions the completion source into the Faulted state with <paramref name="exceptions"/> exceptions.
        /// </summary>
        /// <typeparam name="T">The type of the Task<typeparamref name="T"/> returned by completion source's Task property.</typeparam>
        /// <param name="source">Task completion source.</param>
        /// <param name="exceptions">The exceptions to bind to this completion source's Task.</param>
        /// <exception cref="System.ArgumentNullException">If <paramref name="source"/> is null.</exception>
        public static void SetExceptionOnCompleted<T>(this TaskCompletionSource<T> source, IEnumerable<Exception> exceptions)
        {
            if (source == null)
                throw new ArgumentNullException("source");

            var values = IntTaskSource.CreateSetExceptions(source, exceptions);
            BatchingTaskStart(values, true);
        }

        /// <summary>
        /// Transitions the completion source into the Faulted state with <paramref name="exception"/> default exception.
        /// </summary>
        /// <typeparam name="T">The type of the Task<typeparamref name="T"/> returned by completion source's Task property.</typeparam>
        /// <param name="source">Task completion source.</param>
        /// <param name="exception">The exception to bind to this completion source's Task.</param>
        /// <exception cref="System.ArgumentNullException">If <paramref name="source"/> is null.</exception>
        public static void SetExceptionOnCompleted<T>(this TaskCompletionSource<T> source, Exception exception)
        {
            if (source == null)
                throw new ArgumentNullException("source");

            var values = IntTaskSource.CreateSetException(source, exception);
            BatchingTaskStart(values, true);
        }

        /// <summary>
        /// Attempts to transition the completion source into the Canceled state.
        /// </summary>
        /// <typeparam name="T">The type of the Task<typeparamref name="T"/> returned by completion source's Task property.</typeparam>
        /// <param name="source">Task completion source.</param>
        /// <returns>True if the operation was successful; otherwise, false.</returns>
        /// <exception cref="System.ArgumentNullException">If <paramref name="source"/> is null.</exception>
        public static bool TrySetCanceledOnCompleted<T>(this TaskCompletionSource<T> source)
        {
            if (source == null)
                throw new ArgumentNullException("source");

            var values = IntTaskSource.CreateTrySetCanceled(source);
            bool res = BatchingTaskStart(values, false);
            return res;
        }

        /// <summary>
        /// Transitions the completion source into the Canceled state.
        /// </summary>
        /// <typeparam name="T">The type of the Task<typeparamref name="T"/> returned by completion source's Task property.</typeparam>
        /// <param name="source">Task completion source.</param>
        /// <exception cref="System.ArgumentNullException">If <paramref name="source"/> is null.</exception>
        public static void SetCanceledOnCompleted<T>(this TaskCompletionSource<T> source)
        {
            if (source == null)
                throw new ArgumentNullException("source");

            var values = IntTaskSource.CreateSetCanceled(source);
            BatchingTaskStart(values, true);
        }
        #endregion

        #region bulk continuations

        /// <summary>
        /// Utility wrapper to continue with task results of the original task to the destination task.
        /// </summary>
        /// <typeparam name="TR">Destination type.</typeparam>
        /// <typeparam name="TRR">Original type of the derived class.</typeparam>
        /// <param name="operationCompleted">Destination task.</param>
        /// <param name="workerTask">Original task.</param>
        public static void ContinueWithSimple<TR, TRR>(this TaskCompletionSource<TR> operationCompleted, Task<TRR> workerTask) where TRR : TR
        {
            if (operationCompleted == null)
                throw new ArgumentNullException("operationCompleted");
            if (workerTask == null)
                throw new ArgumentNullException("workerTask");
            if (!workerTask.IsCompleted)
                throw new ArgumentException("workerTask");

            if (operationCompleted.ContinueWithFaultState<TR>(workerTask))
                return;

            // it is completed, transit
            operationCompleted.TrySetResult(workerTask.Result);
        }

        /// <summary>
        /// Utility wrapper to continue with task results of the original task to the destination task.
        /// </summary>
        /// <typeparam name="TR">Destination task type.</typeparam>
        /// <param name="operationCompleted">Destination task.</param>
        /// <param name="workerTask">Original task.</param>
        public static void ContinueWithNorValue<TR>(this TaskCompletionSource<TR> operationCompleted, Task workerTask)
        {
            if (operationCompleted == null)
                throw new ArgumentNullException("operationCompleted");
            if (workerTask == null)
                throw new ArgumentNullException("workerTask");
            if (!workerTask.IsCompleted)
                throw new ArgumentException("workerTask");

            if (operationCompleted.ContinueWithFaultState(workerTask))
                return;

            // it is completed, transit
            operationCompleted.TrySetResult(default(TR));
        }

        /// <summary>
        /// Checks whether the <paramref name="workerTask"/> is in a faulted or canceled state and completes <paramref name="consumer"/> if so.
        /// </summary>
        /// <typeparam name="TR">Consumer <see cref="TaskCompletionSource{TR}"/> of <see cref="Task{TR}"/> result type.</typeparam>
        /// <param name="consumer">Dependent task.</param>
        /// <param name="workerTask">Originating task.</param>
        /// <returns>True if <paramref name="workerTask"/> in a final state; false otherwise.</returns>
        static bool ContinueWithFaultState<TR>(this TaskCompletionSource<TR> consumer, Task workerTask)
        {
            switch (workerTask.IsFaulted)
            {
                case true:
                    consumer.TrySetException(workerTask.Exception.InnerExceptions);
                    return true;
                default:
                    if (workerTask.IsCanceled)
                    {
                        consumer.TrySetCanceled();
                        return true;
                    }
                    else
                        return false;
            }
        }
        #endregion
        #region helpers
        /// <summary>
        /// Only the first concurrent caller for a task id queues the completion, and only if the
        /// task is still pending. Example: two overlapping calls on one task see counts 1 and 2, so
        /// only the first queues work. Every caller then blocks in Wait until the task finishes. A
        /// caller that did not queue work depends on another path to complete the task.
        /// </summary>
        static bool BatchingTaskStart<T>(IntTaskSourceWrapper<T> values, bool throwOnFailure)
        {
            TaskCompletionSource<T> source = values.Source;
            int id = source.Task.Id;
            // AddOrUpdate stores 1 for a new id and adds 1 for an existing id. A result equal to
            // BacthSize therefore means no other call was in flight for this task.
            bool consumed = outstanding.AddOrUpdate(id, toFirst, toSecond) == BacthSize;
            bool trigger = consumed && !source.Task.IsCompleted;
            try
            {
                if (trigger)
                    ThreadPoolUtil.QueueWorkItem(callback, values);

                // Wait throws AggregateException when the task ends faulted or cancelled. That
                // outcome is expected here, so the exception is discarded.
                source.Task.Wait();
            }
            catch (Exception ex)
            {
                IgnoreException(ex);
            }
            finally
            {
                // The wrapper goes back to the pool only after Wait has returned, which means the
                // task has already been completed from it. Only the first caller removes the
                // counter, so a later caller never drops an entry that is still in use.
                values.Return();
                if (consumed)
                {
                    int val;
                    outstanding.TryRemove(id, out val);
                }
            }

            // The result is true only for the caller that scheduled the completion. Other callers
            // return false, or throw InvalidOperationException for the Set* variants, even if the
            // task ended in the requested state.
            if (trigger)
                return true;

            if (throwOnFailure)
                throw new InvalidOperationException();

            return false;
        }

        static void IgnoreException(Exception exception)
        {
        }

        /// <summary>
        /// A pooled record of one pending completion request. Each wrapper type is kept in a pool
        /// of PoolSize items and is cleared when returned.
        /// </summary>
        private abstract class IntTaskSource
        {
            protected const int PoolSize = 10;

            public abstract bool Complete();

            public abstract void Clear();

            public abstract void Return();

            public static IntTaskSourceWrapper<T> CreateTrySetResult<T>(TaskCompletionSource<T> source, T result)
            {
                var values = Rent(source);
                values.Result = result;
                values.Kind = OperationKind.TrySetResult;
                return values;
            }

            public static IntTaskSourceWrapper<T> CreateSetResult<T>(TaskCompletionSource<T> source, T result)
            {
                var values = Rent(source);
                values.Result = result;
                values.Kind = OperationKind.SetResult;
                return values;
            }

            public static IntTaskSourceWrapper<T> CreateTrySetException<T>(TaskCompletionSource<T> source, Exception exception)
            {
                var values = Rent(source);
                values.Error = exception;
                values.Kind = OperationKind.TrySetException;
                return values;
            }

            public static IntTaskSourceWrapper<T> CreateSetException<T>(TaskCompletionSource<T> source, Exception exception)
            {
                var values = Rent(source);
                values.Error = exception;
                values.Kind = OperationKind.SetException;
                return values;
            }

            public static IntTaskSourceWrapper<T> CreateTrySetExceptions<T>(TaskCompletionSource<T> source, IEnumerable<Exception> exceptions)
            {
                var values = Rent(source);
                values.Errors = exceptions;
                values.Kind = OperationKind.TrySetExceptions;
                return values;
            }

            public static IntTaskSourceWrapper<T> CreateSetExceptions<T>(TaskCompletionSource<T> source, IEnumerable<Exception> exceptions)
            {
                var values = Rent(source);
                values.Errors = exceptions;
                values.Kind = OperationKind.SetExceptions;
                return values;
            }

            public static IntTaskSourceWrapper<T> CreateTrySetCanceled<T>(TaskCompletionSource<T> source)
            {
                var values = Rent(source);
                values.Kind = OperationKind.TrySetCanceled;
                return values;
            }

            public static IntTaskSourceWrapper<T> CreateSetCanceled<T>(TaskCompletionSource<T> source)
            {
                var values = Rent(source);
                values.Kind = OperationKind.SetCanceled;
                return values;
            }

            /// <summary>
            /// Every Create method rents the wrapper and sets Source first, then sets the payload
            /// and Kind. BatchingTaskStart reads Source to find the task id.
            /// </summary>
            private static IntTaskSourceWrapper<T> Rent<T>(TaskCompletionSource<T> source)
            {
                var values = IntTaskSourceWrapper<T>.Pool.Rent();
                values.Source = source;
                return values;
            }

            protected IntTaskSource()
            {
            }

            public enum OperationKind
            {
                None = 0,
                TrySetResult = 1,
                SetResult = 2,
                TrySetException = 3,
                SetException = 4,
                TrySetExceptions = 5,
                SetExceptions = 6,
                TrySetCanceled = 7,
                SetCanceled = 8,
            }
        }

        private class IntTaskSourceWrapper<T> : IntTaskSource
        {
            private TaskCompletionSource<T> _source;
            private T _result;
            private OperationKind _kind;
            private Exception _error;
            private IEnumerable<Exception> _errors;

            public TaskCompletionSource<T> Source
            {
                get { return _source; }
                set { _source = value; }
            }

            public T Result
            {
                get { return _result; }
                set { _result = value; }
            }

            public OperationKind Kind
            {
                get { return _kind; }
                set { _kind = value; }
            }

            public static ObjectPool<IntTaskSourceWrapper<T>> Pool
            {
                get { return _pool; }
            }

            public Exception Error
            {
                get { return _error; }
                set { _error = value; }
            }

            public IEnumerable<Exception> Errors
            {
                get { return _errors; }
                set { _errors = value; }
            }

            /// <summary>
            /// The Set* kinds return false because the framework call either succeeds or throws.
            /// Only the TrySet* kinds report a real outcome. None or an unknown kind throws
            /// InvalidOperationException.
            /// </summary>
            public override bool Complete()
            {
                switch (Kind)
                {
                    case OperationKind.TrySetResult:
                        return Source.TrySetResult(Result);
                    case OperationKind.SetResult:
                        Source.SetResult(Result);
                        return false;
                    case OperationKind.TrySetException:
                        return Source.TrySetException(Error);
                    case OperationKind.SetException:
                        Source.SetException(Error);
                        return false;
                    case OperationKind.TrySetExceptions:
                        return Source.TrySetException(Errors);
                    case OperationKind.SetExceptions:
                        Source.SetException(Errors);
                        return false;
                    case OperationKind.TrySetCanceled:
                        return Source.TrySetCanceled();
                    case OperationKind.SetCanceled:
                        Source.SetCanceled();
                        return false;
                    default:
                        throw new InvalidOperationException();
                }
            }

            /// <summary>
            /// Drops all references, so a pooled item keeps no task, result or exception alive. It
            /// also resets Kind to None, so a stale item fails in Complete instead of completing a
            /// task again.
            /// </summary>
            public override void Clear()
            {
                Kind = OperationKind.None;
                Source = null;
                Result = default(T);
                Error = null;
                Errors = null;
            }

            public override void Return()
            {
                _pool.Return(this);
            }

            private static ObjectPool<IntTaskSourceWrapper<T>> _pool = new ObjectPool<IntTaskSourceWrapper<T>>(
                PoolSize,
                () => new IntTaskSourceWrapper<T>(),
                item => item.Clear(),
                item => { });
        }
        #endregion
    }
}
