/*
 * Read-only list that exposes only an int indexer and Count.
 */
namespace huxpi;
internal interface IIndexedList<T>
{
T this[int index] { get; }
int Count { get; }
}
