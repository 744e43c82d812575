/*
 * Completes a TaskCompletionSource<T0>, passed in on each call, with a result, one or more
 * exceptions, or cancellation. Each outcome has a Try method that returns bool and a Set method
 * that returns void, matching TaskCompletionSource's own Try and Set pairs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace ojdnq;
internal interface ICompletionSourceHelper<T0>
{
    bool TrySetResult(T0 result, TaskCompletionSource<T0> source);
    void SetResult(T0 result, TaskCompletionSource<T0> source);
    bool TrySetExceptions(IEnumerable<Exception> exceptions, TaskCompletionSource<T0> source);
    bool TrySetException(Exception exception, TaskCompletionSource<T0> source);
    void SetExceptions(IEnumerable<Exception> exceptions, TaskCompletionSource<T0> source);
    void SetException(Exception exception, TaskCompletionSource<T0> source);
    bool TrySetCanceled(TaskCompletionSource<T0> source);
    void SetCanceled(TaskCompletionSource<T0> source);
}
