/*
 * Maps keys to weakly held values, so caching an object does not keep it alive. Entries whose
 * targets were collected stay in the dictionary until Purge removes them. Lookups, removals and
 * the snapshot properties unwrap each WeakReference and treat a collected target as missing, while
 * Count and ContainsKey still see dead entries. TryAdd counts additions and runs Purge at a fixed
 * interval, which keeps dead entries from piling up without purging on every insert.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace sjqkt
{
    internal class WeakValueCache<T0, T1> where T1 : class
    {
        /// <summary>
        /// With the default interval of 8 this is 7, so TryAdd purges when the running count is 8,
        /// 16, 24 and so on.
        /// </summary>
        private readonly int cleanupMask;

        /// <summary>
        /// Shared across threads through Interlocked.Increment, and reset to zero when it reaches
        /// int.MaxValue so the increment does not overflow.
        /// </summary>
        private int addCounter;

        private readonly ConcurrentDictionary<T0, WeakReference> entries;

        public WeakValueCache(IEqualityComparer<T0> comparer = null, int cleanupInterval = 8)
        {
            this.cleanupMask = cleanupInterval - 1;
            this.entries = new ConcurrentDictionary<T0, WeakReference>((comparer == null) ? EqualityComparer<T0>.Default : comparer);
            this.addCounter = 0;
        }

        public T1 this[T0 key]
        {
            get
            {
                // The dictionary indexer throws KeyNotFoundException for a missing key, and a
                // collected target throws the same exception below.
                WeakReference reference = this.entries[key];
                T1 target = reference.Target as T1;
                if (target == null)
                    throw new KeyNotFoundException();
                return target;
            }
            set
            {
                // Replaces any entry without touching the add counter, so setting a value never
                // triggers a purge.
                this.entries[key] = new WeakReference(value);
            }
        }

        public int AliveCount
        {
            get
            {
                // Alive and total counts can differ because collected entries stay until Purge
                // runs.
                return Enumerable.Count<KeyValuePair<T0, WeakReference>>(this.entries, WeakValueCache<T0, T1>.isAlive);
            }
        }

        public int Count
        {
            get
            {
                return this.entries.Count;
            }
        }

        public bool IsEmpty
        {
            get
            {
                // Dead entries are ignored, so a cache whose Count is non-zero can still report
                // empty.
                return this.AliveCount == 0;
            }
        }

        public ICollection<T0> Keys
        {
            get
            {
                return new List<T0>(this.entries.Where(WeakValueCache<T0, T1>.isAlive).Select(kv => kv.Key).ToArray());
            }
        }

        public ICollection<T1> Values
        {
            get
            {
                // Collected targets are dropped, so this list can be shorter than Count.
                return new List<T1>(this.entries.Values.Select(v => v.Target as T1).Where(v => v != null).ToArray());
            }
        }

        public bool TryAdd(T0 key, T1 value)
        {
            int count = Interlocked.Increment(ref this.addCounter);
            if (count == int.MaxValue)
                this.addCounter = 0;
            if ((count & this.cleanupMask) == 0)
                this.Purge();
            // Returns false when the key exists, even if its target was already collected, and the
            // dead entry is not replaced.
            return this.entries.TryAdd(key, new WeakReference(value));
        }

        public bool ContainsKey(T0 key)
        {
            return this.entries.ContainsKey(key);
        }

        public bool TryRemove(T0 key, out T1 value)
        {
            if (!this.entries.TryRemove(key, out var reference))
            {
                value = default(T1);
                return false;
            }
            value = reference.Target as T1;
            // The entry is removed even when its target was collected, but the result is then
            // false with value null.
            return value != null;
        }

        public bool TryGetValue(T0 key, out T1 value)
        {
            if (!this.entries.TryGetValue(key, out var reference))
            {
                value = default(T1);
                return false;
            }
            value = reference.Target as T1;
            return value != null;
        }

        public void Clear()
        {
            this.entries.Clear();
        }

        public System.Collections.Generic.KeyValuePair<T0, T1>[] ToArray()
        {
            return this.entries.Select(kv => new KeyValuePair<T0, T1>(kv.Key, kv.Value.Target as T1)).Where(kv => kv.Value != null).ToArray();
        }

        public T1 GetOrAdd(T0 key, Func<T0, WeakReference> valueFactory)
        {
            if (valueFactory == null)
                throw new ArgumentNullException("valueFactory");
            // The factory supplies the WeakReference itself. If the key already exists, its stored
            // reference wins, and a collected or null target yields null.
            return this.entries.GetOrAdd(key, (T0 k) => valueFactory(k)).Target as T1;
        }

        public T1 GetOrAdd(T0 key, T1 value)
        {
            // If a dead entry already holds the key, that entry is kept and null is returned
            // instead of value.
            return this.entries.GetOrAdd(key, new WeakReference(value)).Target as T1;
        }

        public KeyValuePair<T0, WeakReference>[] ToReferenceArray()
        {
            // Returns the raw pairs including dead references, unlike ToArray, which unwraps and
            // filters them.
            return this.entries.ToArray();
        }

        public void Purge()
        {
            // Removing while enumerating is allowed here because the ConcurrentDictionary
            // enumerator does not fail on concurrent changes.
            foreach (KeyValuePair<T0, WeakReference> keyValuePair in this.entries.Where(WeakValueCache<T0, T1>.isDead))
            {
                WeakReference weakReference;
                this.entries.TryRemove(keyValuePair.Key, out weakReference);
            }
        }

        private static readonly Func<KeyValuePair<T0, WeakReference>, bool> isAlive = (KeyValuePair<T0, WeakReference> entry) => entry.Value.IsAlive;

        /// <summary>
        /// Tests Target rather than IsAlive, so an entry that holds a null value also counts as
        /// dead and is purged.
        /// </summary>
        private static readonly Func<KeyValuePair<T0, WeakReference>, bool> isDead = (KeyValuePair<T0, WeakReference> entry) => entry.Value.Target == null;
    }
}
