/*
 * Read-only view that exposes items by integer index and gives a Count.
 */
namespace swhhl {
    internal interface IIndexedSource<T> {
        T this[int index] {
            get;
        }

        int Count {
            get;
        }
    }
}
