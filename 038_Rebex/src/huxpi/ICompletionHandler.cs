/*
 * Completes an eodzh<T> source with a result, one or many exceptions, or cancellation. Each
 * outcome has a Try form that returns bool and a Set form that returns void. Every method takes
 * the source it completes.
 */
namespace huxpi;
internal interface ICompletionHandler<T>
{
bool TrySetResult(T result, eodzh<T> source);
void SetResult(T result, eodzh<T> source);
bool TrySetExceptions(System.Collections.Generic.IEnumerable<System.Exception> errors, eodzh<T> source);
bool TrySetException(System.Exception error, eodzh<T> source);
void SetExceptions(System.Collections.Generic.IEnumerable<System.Exception> errors, eodzh<T> source);
void SetException(System.Exception error, eodzh<T> source);
bool TrySetCanceled(eodzh<T> source);
void SetCanceled(eodzh<T> source);
}
