/*
 * Exposes read-only, position-based access and an element count over items of T.
 */
namespace Rebex.Common.Internal
{
    internal interface IReadOnlyIndexedList<T>
    {
        T this[int index] { get; }
        int Count { get; }
    }
}
