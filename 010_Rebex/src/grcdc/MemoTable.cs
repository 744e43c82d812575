/*
 * Keeps memo entries in a concurrent dictionary keyed by arbitrary objects and creates them on
 * demand through a MemoFactory. GetMemoized returns the stored entry for a key, or builds and
 * stores a new one. remove lets callers drop an entry once an outermost call has finished, and
 * Dispose detaches and clears the dictionary.
 */
using itsdz = Rebex.IO.FileSystem.FileSystemUnboundedRecursiveCallException;
namespace grcdc
{
    using System;
    using System.Collections.Concurrent;

    internal class MemoTable : IDisposable
    {
        // factory used to create entries
        private readonly MemoFactory Factory;

        // holds all entries by key
        private ConcurrentDictionary<object, diptb> hashtable;

        public MemoTable(MemoFactory factory)
        {
            if (factory == null) throw new ArgumentNullException(k.z(5748));

            Factory = factory;
            hashtable = new ConcurrentDictionary<object, diptb>();
        }

        public ktomg<TA, TR> get<TA, TR>(object key)
        {
            diptb result;
            hashtable.TryGetValue(key, out result);

            // Yields null for a missing key. An entry stored with other type arguments fails the
            // cast with InvalidCastException.
            return (ktomg<TA, TR>)result;
        }

        public void remove(object key)
        {
            diptb o;
            // Removing a key that is not present does nothing.
            hashtable.TryRemove(key, out o);
        }

        // retrieves the entry for a key, creating it if missing
        public ktomg<TA, TR> GetMemoized<TA, TR>(object key, Func<TA, TR> __f)
        {
            var args = new
            {
                k3y = key
            };

            // validate
            if (args.k3y == null)
                throw new ArgumentNullException(k.z(5724));

            // check if already present
            var result = get<TA, TR>(args.k3y);
            // An existing entry is returned as is, and the __f passed on this call is ignored.
            if (result != null) return result;

            // create a store
            __f = __f ?? new Func<TA, TR>(args_0 => { throw new itsdz(args.k3y.ToString()); });

            // Without a function, the entry's nested lookups would call one that throws itsdz with
            // the key's text.
            var store = Factory.Memoize(__f);

            // add to hashtable
            hashtable.TryAdd(args.k3y, (diptb)store);

            // return storage
            return store;
        }

        public ktomg<TA, TR> GetMemoized<TA, TR>(object key)
        {
            return GetMemoized<TA, TR>(key, null);
        }

        public void Dispose()
        {
            var d = hashtable;
            hashtable = null;

            if (d != null)
            {
                d.Clear();
            }
        }
    }
}
