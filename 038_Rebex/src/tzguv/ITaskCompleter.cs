/*
 * Completes a TaskCompletionSource that is passed in on each call, so one completer can serve many
 * sources. Each outcome (a result, one exception, several exceptions, or cancellation) has a
 * bool-returning Try form and a void form.
 */
namespace tzguv;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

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
