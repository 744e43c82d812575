/*
 * Collection in which TryAdd and TryTake report success as a bool, and TryTake hands back the item
 * through an out parameter.
 */
namespace swhhl {
    using System.Collections.Generic;

    internal interface IProducerConsumer<T> : System.Collections.Generic.IEnumerable<T>, System.Collections.IEnumerable, System.Collections.ICollection {
        void CopyTo(T[] array, int index);
        bool TryAdd(T item);
        bool TryTake(out T item);
        T[] ToArray();

    }
}
