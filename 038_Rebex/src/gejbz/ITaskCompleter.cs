/*
 * Completes a TaskCompletionSource<T> passed to every call, so one completer can serve many
 * sources; each outcome (result, exception or exceptions, cancellation) has a Try form returning
 * bool and a plain void form.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace gejbz
{
    internal interface ITaskCompleter<T>
    {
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
