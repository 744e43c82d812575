/*
 * Completes a caller-supplied TaskCompletionSource with a result, one or many exceptions, or
 * cancellation. Each outcome has a Try form returning bool and a Set form. This mirrors
 * TaskCompletionSource, where the TrySet methods return false on an already completed task and the
 * Set methods throw.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace gnyis
{
    internal interface ITaskCompleter<T>
    {
        bool TrySetResult(T result, TaskCompletionSource<T> completion);

        void SetResult(T result, TaskCompletionSource<T> completion);

        bool TrySetExceptions(IEnumerable<Exception> errors, TaskCompletionSource<T> completion);

        bool TrySetException(Exception error, TaskCompletionSource<T> completion);

        void SetExceptions(IEnumerable<Exception> errors, TaskCompletionSource<T> completion);

        void SetException(Exception error, TaskCompletionSource<T> completion);

        bool TrySetCanceled(TaskCompletionSource<T> completion);

        void SetCanceled(TaskCompletionSource<T> completion);
    }
}
