/*
 * Wraps a Dictionary and offers ConcurrentDictionary-style members; every member that touches it
 * locks the private Dictionary instance, so each call is atomic against the others. The lock is
 * not exposed, so callers cannot group several calls into one atomic step. Compound operations
 * such as sgtpl (add or update), pmmmh (get or add), svudq, vojvb and mvgep therefore do their
 * check and their change inside one lock. Enumeration and jqjse work on an array built under the
 * lock.
 */
using System;
using System.Collections.Generic;

namespace swhhl // má stejné rozhraní jako ConcurrentDictionary
{
    internal class bynag<T0, T1> : IDictionary<T0, T1>, ICollection<KeyValuePair<T0, T1>>, IEnumerable<KeyValuePair<T0, T1>>, System.Collections.IEnumerable
    {
        private readonly Dictionary<T0, T1> dictionary;

        public bynag()
            : this((IEqualityComparer<T0>)null)
        {
        }

        public bynag(IEqualityComparer<T0> comparer)
        {
            dictionary = new Dictionary<T0, T1>(comparer ?? EqualityComparer<T0>.Default);
        }

        public bynag(IEnumerable<KeyValuePair<T0, T1>> items)
        {
            // Items go in through ICollection.Add, so a duplicate key among them throws
            // ArgumentException; this constructor uses the default key comparer.
            dictionary = new Dictionary<T0, T1>();
            foreach (KeyValuePair<T0, T1> item in items)
            {
                ((ICollection<KeyValuePair<T0, T1>>)dictionary).Add(item);
            }
        }

        public bynag(IEnumerable<KeyValuePair<T0, T1>> items, IEqualityComparer<T0> comparer)
        {
            // Same as above but with the given key comparer; no lock is taken because construction
            // has not returned yet.
            dictionary = new Dictionary<T0, T1>(comparer);
            foreach (KeyValuePair<T0, T1> item in items)
            {
                ((ICollection<KeyValuePair<T0, T1>>)dictionary).Add(item);
            }
        }

        /// <summary>
        /// The getter throws KeyNotFoundException for a missing key, as Dictionary does; the setter
        /// adds the key or overwrites it.
        /// </summary>
        public T1 this[T0 key]
        {
            get {
                lock (dictionary)
                {
                    return dictionary[key];
                }
            }
            set {
                lock (dictionary)
                {
                    dictionary[key] = value;
                }
            }
        }

        public int Count
        {
            get {
                lock (dictionary)
                {
                    return dictionary.Count;
                }
            }
        }

        public bool tnful
        {
            get {
                // Uses Count, which takes its own lock, so the answer can be out of date as soon
                // as it returns.
                return Count == 0;
            }
        }

        public ICollection<T0> Keys
        {
            get {
                lock (dictionary)
                {
                    return yzjwh.rldjs(dictionary.Keys);
                }
            }
        }

        public ICollection<T1> Values
        {
            get {
                lock (dictionary)
                {
                    return yzjwh.rldjs(dictionary.Values);
                }
            }
        }

        /// <summary>
        /// The lookup, the factory call and the store all happen inside the lock, so no other
        /// thread can change the entry in between. Example: with the key at 3 and an update factory
        /// (k, v) =&gt; v + 1, the method stores and returns 4; with the key absent,
        /// addValueFactory(key) supplies the value instead. A slow factory holds up every other
        /// caller.
        /// </summary>
        public T1 sgtpl(T0 key, kgbsq<T0, T1> addValueFactory, jfpio<T0, T1, T1> updateValueFactory)
        { // obdoba ConcurrentDictionary.AddOrUpdate
            if (updateValueFactory == null)
            {
                throw new ArgumentNullException("updateValueFunc");
            }

            T1 val;
            lock (dictionary)
            {
                val = (dictionary.TryGetValue(key, out val) ? updateValueFactory(key, val) : addValueFactory(key));
                dictionary[key] = val;
            }

            return val;
        }

        public T1 qguxh(T0 key, T1 addValue, jfpio<T0, T1, T1> updateValueFactory)
        {
            return sgtpl(key, new kgbsq<T0, T1>(k => addValue), updateValueFactory);
        }

        public void Clear()
        {
            lock (dictionary)
            {
                dictionary.Clear();
            }
        }

        public bool ContainsKey(T0 key)
        {
            lock (dictionary)
            {
                return dictionary.ContainsKey(key);
            }
        }

        public IEnumerator<KeyValuePair<T0, T1>> GetEnumerator()
        {
            KeyValuePair<T0, T1>[] snapshot;
            lock (dictionary)
            {
                // The array is taken under the lock, and the loop below iterates it after the lock
                // is released, so the lock is never held across a yield.
                snapshot = yzjwh.rldjs(dictionary);
            }

            for (int i = 0; i < snapshot.Length; i++)
            {
                yield return snapshot[i];
            }
        }

        /// <summary>
        /// An existing value is returned untouched; only a missing key calls valueFactory, inside
        /// the lock, and stores its result.
        /// </summary>
        public T1 pmmmh(T0 key, kgbsq<T0, T1> valueFactory)
        { // obdoba ConcurrentDictionary.GetOrAdd
            lock (dictionary)
            {
                if (!dictionary.TryGetValue(key, out T1 value))
                {
                    value = valueFactory(key);
                    dictionary.Add(key, value);
                }
                return value;
            }
        }

        public T1 djesx(T0 key, T1 value)
        {
            // Returns the stored value when the key exists and ignores value; e.g. with 1 mapped
            // to "a", djesx(1, "b") returns "a".
            return pmmmh(key, new kgbsq<T0, T1>(k => value));
        }

        public KeyValuePair<T0, T1>[] jqjse()
        {
            lock (dictionary)
            {
                return yzjwh.rldjs(dictionary);
            }
        }

        /// <summary>
        /// Unlike IDictionary.Add, a duplicate key returns false and leaves the existing value in
        /// place.
        /// </summary>
        public bool svudq(T0 key, T1 value)
        {
            lock (dictionary)
            {
                if (dictionary.ContainsKey(key))
                {
                    return false;
                }
                dictionary.Add(key, value);
                return true;
            }
        }

        public bool TryGetValue(T0 key, out T1 value)
        {
            lock (dictionary)
            {
                return dictionary.TryGetValue(key, out value);
            }
        }

        public bool vojvb(T0 key, out T1 value)
        { // obdoba ConcurrentDictionary.TryRemove
            lock (dictionary)
            {
                // On a hit the removed value comes out through value; on a miss value is reset to
                // default and false is returned.
                if (dictionary.TryGetValue(key, out value))
                {
                    return dictionary.Remove(key);
                }
                value = default(T1);
                return false;
            }
        }

        /// <summary>
        /// Values are compared with EqualityComparer&lt;T1&gt;.Default, not the key comparer.
        /// Example: with "a" at 5, mvgep("a", 7, 5) stores 7 and returns true, and a second
        /// mvgep("a", 9, 5) returns false because the value is now 7.
        /// </summary>
        public bool mvgep(T0 key, T1 newValue, T1 comparisonValue)
        { // aktualizuj jen pokud se současná hodnota rovná porovnávané
            lock (dictionary)
            {
                if (!dictionary.TryGetValue(key, out T1 value))
                {
                    return false;
                }
                if (!EqualityComparer<T1>.Default.Equals(value, comparisonValue))
                {
                    return false;
                }
                dictionary[key] = newValue;
                return true;
            }
        }

        bool ICollection<KeyValuePair<T0, T1>>.IsReadOnly
        {
            get { return false; }
        }

        void ICollection<KeyValuePair<T0, T1>>.Add(KeyValuePair<T0, T1> item)
        {
            lock (dictionary)
            {
                ((ICollection<KeyValuePair<T0, T1>>)dictionary).Add(item);
            }
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a duplicate key; svudq is the form that
        /// returns false instead.
        /// </summary>
        void IDictionary<T0, T1>.Add(T0 key, T1 value)
        {
            lock (dictionary)
            {
                dictionary.Add(key, value);
            }
        }

        bool ICollection<KeyValuePair<T0, T1>>.Contains(KeyValuePair<T0, T1> item)
        {
            lock (dictionary)
            {
                return ((ICollection<KeyValuePair<T0, T1>>)dictionary).Contains(item);
            }
        }

        void ICollection<KeyValuePair<T0, T1>>.CopyTo(KeyValuePair<T0, T1>[] array, int arrayIndex)
        {
            lock (dictionary)
            {
                ((ICollection<KeyValuePair<T0, T1>>)dictionary).CopyTo(array, arrayIndex);
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Removes the entry only when both the key and the value match the stored pair.
        /// </summary>
        bool ICollection<KeyValuePair<T0, T1>>.Remove(KeyValuePair<T0, T1> item)
        {
            lock (dictionary)
            {
                return ((ICollection<KeyValuePair<T0, T1>>)dictionary).Remove(item);
            }
        }

        bool IDictionary<T0, T1>.Remove(T0 key)
        {
            lock (dictionary)
            {
                return dictionary.Remove(key);
            }
        }
    }
}
