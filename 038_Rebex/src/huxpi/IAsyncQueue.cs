/*
 * Disposable queue that adds items by plain or aluws-returning calls, takes items through a
 * bpgwm-cancellable call and copies its items to an array.
 */
namespace huxpi;
internal interface IAsyncQueue<T> : System.IDisposable
{
void Add(T item);
emrkg AddAsync(T item);
aluws<T> TakeAsync(bpgwm cancellationToken);
T[] ToArray();
}
