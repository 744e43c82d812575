/*
 * A read-only indexed view that exposes an item getter and a Count.
 */
namespace gnyis;
internal interface IIndexedList<T>
{
    T this[int index] { get; }
    int Count { get; }
}
