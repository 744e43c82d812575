/*
 * Routes completion of a TaskCompletionSource through a handler, covering a result, one or many
 * exceptions, and cancellation. Each outcome has a Try form returning bool and a Set form
 * returning nothing, matching the TaskCompletionSource member pairs of the same names.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Rebex.Common.Internal
{
    internal interface ITaskCompletionHandler<T>
    {
        /// <summary>
        /// The source is passed on every call, so one handler can serve many sources.
        /// </summary>
        bool TrySetResult(T result, TaskCompletionSource<T> source);
        void SetResult(T result, TaskCompletionSource<T> source);
        bool TrySetExceptions(IEnumerable<Exception> exceptions, TaskCompletionSource<T> source);
        bool TrySetException(Exception exception, TaskCompletionSource<T> source);
        void SetExceptions(IEnumerable<Exception> exceptions, TaskCompletionSource<T> source);
        void SetException(Exception exception, TaskCompletionSource<T> source);
        bool TrySetCanceled(TaskCompletionSource<T> source);
        void SetCanceled(TaskCompletionSource<T> source);
    }
}
