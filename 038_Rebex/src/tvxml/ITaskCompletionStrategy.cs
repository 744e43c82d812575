/*
 * Wraps every TaskCompletionSource completion call, taking the source as an argument instead of
 * holding one. The Try methods return bool like TaskCompletionSource's own Try methods, which
 * return false when the task is already completed, while the Set methods return nothing.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
namespace tvxml
{
    internal interface ITaskCompletionStrategy<T0>
    {
        bool TrySetResult(T0 result, TaskCompletionSource<T0> source);
        void SetResult(T0 result, TaskCompletionSource<T0> source);
        bool TrySetExceptions(IEnumerable<System.Exception> exceptions, TaskCompletionSource<T0> source);
        bool TrySetException(System.Exception exception, TaskCompletionSource<T0> source);
        void SetExceptions(IEnumerable<System.Exception> exceptions, TaskCompletionSource<T0> source);
        void SetException(System.Exception exception, TaskCompletionSource<T0> source);
        bool TrySetCanceled(TaskCompletionSource<T0> source);
        void SetCanceled(TaskCompletionSource<T0> source);
    }
}
