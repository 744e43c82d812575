/*
 * Read-only indexed collection that exposes an item getter and a Count.
 */
namespace tvxml
{
    internal interface IIndexedCollection<T0>
    {
        T0 this[int index] { get; }
        int Count { get; }
    }
}
