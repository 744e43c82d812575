/*
 * Provides a generic dictionary in which each member, apart from the constructors, works on a
 * private Dictionary while holding a lock on that same instance, so individual calls cannot
 * interleave. Beyond the IDictionary members, it offers compound operations (GetOrAdd,
 * AddOrUpdate, TryAdd, TryUpdate, TryRemove) that do a lookup and a write inside one locked
 * section, so no other thread can change the key between the two steps. Keys, Values, ToArray and
 * enumeration hand out arrays copied under the lock, so callers can iterate them while other
 * threads keep modifying the dictionary.
 */
namespace jikdl
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    
    
    internal class SynchronizedDictionary<TKey, TValue> : System.Collections.Generic.IDictionary<TKey, TValue>, System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<TKey, TValue>>, System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<TKey, TValue>>, System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Serves both as the storage and as the lock object for every member, and no member
        /// returns it, so all access goes through these locked methods.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<TKey, TValue> dictionary;
        /// <summary>
        /// Passes a null comparer, which the next constructor replaces with
        /// EqualityComparer&lt;TKey&gt;.Default.
        /// </summary>
        public SynchronizedDictionary() : 
                this((System.Collections.Generic.IEqualityComparer<TKey>)(null))
        {
        }
        
        public SynchronizedDictionary(System.Collections.Generic.IEqualityComparer<TKey> comparer)
        {
            System.Collections.Generic.IEqualityComparer<TKey> local = comparer;
            if ((comparer == null))
            {
                local = System.Collections.Generic.EqualityComparer<TKey>.Default;
            }
            this.dictionary = new System.Collections.Generic.Dictionary<TKey, TValue>(local);
        }
        
        /// <summary>
        /// Copies the pairs one at a time through ICollection.Add with the default key comparer, so
        /// a duplicate key in the input throws and construction fails. A null collection fails at
        /// GetEnumerator. No lock is taken because the instance is not yet reachable by other
        /// threads.
        /// </summary>
        public SynchronizedDictionary(System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<TKey, TValue>> collection)
        {
            this.dictionary = new System.Collections.Generic.Dictionary<TKey, TValue>();
            System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<TKey, TValue>> enumerator = collection.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    System.Collections.Generic.KeyValuePair<TKey, TValue> item = enumerator.Current;
                    ((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<TKey, TValue>>)(this.dictionary)).Add(item);
                }
            }
            finally
            {
                // Disposes the enumerator even when Add throws on a duplicate key.
                if ((enumerator != null))
                {
                    enumerator.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Same copy loop as the constructor above, but the comparer is passed straight to
        /// Dictionary, which uses the default comparer when it is null.
        /// </summary>
        public SynchronizedDictionary(System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<TKey, TValue>> collection, System.Collections.Generic.IEqualityComparer<TKey> comparer)
        {
            this.dictionary = new System.Collections.Generic.Dictionary<TKey, TValue>(comparer);
            System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<TKey, TValue>> enumerator = collection.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    System.Collections.Generic.KeyValuePair<TKey, TValue> item = enumerator.Current;
                    ((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<TKey, TValue>>)(this.dictionary)).Add(item);
                }
            }
            finally
            {
                if ((enumerator != null))
                {
                    enumerator.Dispose();
                }
            }
        }
        
        /// <summary>
        /// The getter throws KeyNotFoundException for a missing key, as Dictionary does. The setter
        /// adds the key or overwrites its value.
        /// </summary>
        public TValue this[TKey key]
        {
            get
            {
                lock (dictionary)
                {
                    return this.dictionary[key];
                }
            }
            set
            {
                lock (dictionary)
                {
                    this.dictionary[key] = value;
                }
            }
        }
        
        public int Count
        {
            get
            {
                lock (dictionary)
                {
                    return this.dictionary.Count;
                }
            }
        }
        
        /// <summary>
        /// Takes its own lock through Count, so the answer may already be outdated when a caller
        /// acts on it. Use TryAdd, GetOrAdd or TryDequeue-style calls instead of a check followed
        /// by a write.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return (this.Count == 0);
            }
        }
        
        /// <summary>
        /// Returns an array copied under the lock. Later changes do not show in it, and being an
        /// array it rejects Add and Remove through ICollection.
        /// </summary>
        public System.Collections.Generic.ICollection<TKey> Keys
        {
            get
            {
                lock (dictionary)
                {
                    return this.dictionary.Keys.ToArray();
                }
            }
        }
        
        public System.Collections.Generic.ICollection<TValue> Values
        {
            get
            {
                lock (dictionary)
                {
                    return this.dictionary.Values.ToArray();
                }
            }
        }
        
        /// <summary>
        /// Only updateValueFunc is checked for null. A null addValueFunc fails only when the key is
        /// absent. Example: with key "a" holding 1 and update (k, v) =&gt; v + 1, the method stores
        /// 2 and returns 2; for a missing key it stores and returns addValueFunc(key).
        /// </summary>
        public TValue AddOrUpdate(TKey key, System.Func<TKey, TValue> addValueFunc, System.Func<TKey, TValue, TValue> updateValueFunc)
        {
            if ((updateValueFunc == null))
            {
                throw new System.ArgumentNullException("updateValueFunc");
            }
            TValue local;
            // Both delegates run while the lock is held, so the read, compute and write form one
            // step. Every other caller waits until the delegate returns, and an exception from it
            // leaves the entry unchanged.
            lock (dictionary)
            {
                if (this.dictionary.TryGetValue(key, out local))
                {
                    local = updateValueFunc(key, local);
                }
                else
                {
                    local = addValueFunc(key);
                }
                // The single indexer write covers both the add branch and the update branch.
                this.dictionary[key] = local;
            }
            return local;
        }
        
        /// <summary>
        /// Wraps the fixed addValue in a delegate that ignores the key and reuses the overload
        /// above.
        /// </summary>
        public TValue AddOrUpdate(TKey key, TValue addValue, System.Func<TKey, TValue, TValue> updateValueFunc)
        {
            return this.AddOrUpdate(key, new System.Func<TKey, TValue>(k => addValue), updateValueFunc);
        }
        
        public void Clear()
        {
            lock (dictionary)
            {
                this.dictionary.Clear();
            }
        }
        
        public bool ContainsKey(TKey key)
        {
            lock (dictionary)
            {
                return this.dictionary.ContainsKey(key);
            }
        }
        
        /// <summary>
        /// Because this is an iterator, the snapshot is taken on the first MoveNext, not when
        /// GetEnumerator is called. Items are then yielded outside the lock, so the consumer never
        /// blocks writers.
        /// </summary>
        public System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            System.Collections.Generic.KeyValuePair<TKey, TValue>[] snapshot;
            lock (dictionary)
            {
                snapshot = dictionary.ToArray();
            }
            int index = 0;
            while ((index < snapshot.Length))
            {
                System.Collections.Generic.KeyValuePair<TKey, TValue> item = snapshot[index];
                yield return item;
                index = (index + 1);
            }
        }

        /// <summary>
        /// valueFunc runs under the lock and only when the key is absent, so concurrent callers for
        /// one missing key produce a single call. The later callers receive the stored value. Add
        /// cannot meet a duplicate, because the check and the insert share the lock.
        /// </summary>
        public TValue GetOrAdd(TKey key, System.Func<TKey, TValue> valueFunc)
        {
            TValue local;
            lock (dictionary)
            {
                if ((this.dictionary.TryGetValue(key, out local) == false))
                {
                    local = valueFunc(key);
                    this.dictionary.Add(key, local);
                }
            }
            return local;
        }
        
        /// <summary>
        /// Wraps the fixed value in a delegate that ignores the key. The value is stored only if
        /// the key is absent.
        /// </summary>
        public TValue GetOrAdd(TKey key, TValue value)
        {
            return this.GetOrAdd(key, new System.Func<TKey, TValue>(k => value));
        }
        
        public System.Collections.Generic.KeyValuePair<TKey, TValue>[] ToArray()
        {
            lock (dictionary)
            {
                return this.dictionary.ToArray();
            }
        }
        
        // 
        //         Adds an entry to the dictionary unless the key is already present.
        //         
        // <param name="key">
        //         Key
        //         </param>
        // <param name="value">
        //         Value
        //         </param>
        // <returns>false, if value exists, otherwise true.</returns>
        public bool TryAdd(TKey key, TValue value)
        {
            // Doing the check and the insert under one lock means two racing callers with the same
            // key get exactly one true.
            lock (dictionary)
            {
                if ((this.dictionary.ContainsKey(key) == false))
                {
                    this.dictionary.Add(key, value);
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        
        public bool TryGetValue(TKey key, out TValue value)
        {
            lock (dictionary)
            {
                return this.dictionary.TryGetValue(key, out value);
            }
        }
        
        /// <summary>
        /// Returns the stored value before removing it. A missing key yields default(TValue) and
        /// false.
        /// </summary>
        public bool TryRemove(TKey key, out TValue value)
        {
            lock (dictionary)
            {
                if (this.dictionary.TryGetValue(key, out value))
                {
                    return this.dictionary.Remove(key);
                }
                else
                {
                    value = default(TValue);
                    return false;
                }
            }
        }
        
        /// <summary>
        /// Compares the current value with comparisonValue using
        /// EqualityComparer&lt;TValue&gt;.Default, not the key comparer. Example: with 5 stored,
        /// TryUpdate(k, 6, 5) stores 6 and returns true; with 7 stored it returns false and leaves
        /// 7.
        /// </summary>
        public bool TryUpdate(TKey key, TValue newValue, TValue comparisonValue)
        {
            lock (dictionary)
            {
                TValue local;
                if ((this.dictionary.TryGetValue(key, out local) == false))
                {
                    return false;
                }
                System.Collections.Generic.IEqualityComparer<TValue> comparer = System.Collections.Generic.EqualityComparer<TValue>.Default;
                if ((comparer.Equals(local, comparisonValue) == false))
                {
                    return false;
                }
                this.dictionary[key] = newValue;
                return true;
            }
        }
        
        bool System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<TKey, TValue>>.IsReadOnly
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// Throws on a duplicate key, as Dictionary does, unlike TryAdd, which returns false.
        /// </summary>
        void System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<TKey, TValue>>.Add(System.Collections.Generic.KeyValuePair<TKey, TValue> item)
        {
            lock (dictionary)
            {
                ((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<TKey, TValue>>)(this.dictionary)).Add(item);
            }
        }
        
        void System.Collections.Generic.IDictionary<TKey, TValue>.Add(TKey key, TValue value)
        {
            lock (dictionary)
            {
                this.dictionary.Add(key, value);
            }
        }
        
        /// <summary>
        /// Matches only when the key is present and its value equals the pair's value.
        /// </summary>
        bool System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<TKey, TValue>>.Contains(System.Collections.Generic.KeyValuePair<TKey, TValue> item)
        {
            lock (dictionary)
            {
                return ((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<TKey, TValue>>)(this.dictionary)).Contains(item);
            }
        }
        
        void System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<TKey, TValue>>.CopyTo(System.Collections.Generic.KeyValuePair<TKey, TValue>[] array, int index)
        {
            lock (dictionary)
            {
                ((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<TKey, TValue>>)(this.dictionary)).CopyTo(array, index);
            }
        }
        
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        
        /// <summary>
        /// Removes the entry only when both the key and the value match the given pair.
        /// </summary>
        bool System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<TKey, TValue>>.Remove(System.Collections.Generic.KeyValuePair<TKey, TValue> item)
        {
            lock (dictionary)
            {
                return ((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<TKey, TValue>>)(this.dictionary)).Remove(item);
            }
        }
        
        /// <summary>
        /// Removes by key alone. Unlike TryRemove, it does not report the removed value.
        /// </summary>
        bool System.Collections.Generic.IDictionary<TKey, TValue>.Remove(TKey key)
        {
            lock (dictionary)
            {
                return this.dictionary.Remove(key);
            }
        }
    }
}
