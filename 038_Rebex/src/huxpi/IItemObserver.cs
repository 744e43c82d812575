/*
 * Receives items one by one, then either completion or an error.
 */
namespace huxpi;
internal interface IItemObserver<T>
{
void OnCompleted();
void OnError(System.Exception error);
void OnNext(T item);
}
