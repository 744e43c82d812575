/*
 * Collection that extends ICollection and IEnumerable<T> with TryAdd, TryTake reporting success,
 * typed CopyTo and ToArray.
 */
namespace huxpi;
internal interface IConcurrentCollection<T> : System.Collections.Generic.IEnumerable<T>, System.Collections.ICollection, System.Collections.IEnumerable
{
void CopyTo(T[] array, int index);
bool TryAdd(T item);
bool TryTake(out T item);
T[] ToArray();
}
