/*
 * Maps keys to values held through WeakReference, so an entry can remain after its value has been
 * collected. Reads such as TryGetValue, Keys, Values, ToArray and AliveCount treat collected
 * entries as missing, while Count, ContainsKey and ToRawArray still see them. TryAdd counts adds
 * and runs Purge at intervals set by the cleanup mask, removing entries whose targets are gone.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace swhhl
{
    internal class WeakValueDictionary<T0, T1> where T1 : class
    {
        /// <summary>
        /// cleanupInterval minus one, used as a bit mask; purges are evenly spaced only when the
        /// interval is a power of two, e.g. 8 gives mask 7 and purges at adds 8, 16, 24, and 1
        /// gives mask 0 and purges on every add.
        /// </summary>
        readonly int cleanupMask;

        /// <summary>
        /// Running add count, reset to zero at int.MaxValue so the increment does not overflow.
        /// </summary>
        int addCount;

        /// <summary>
        /// key/value(WeakReference)
        /// </summary>
        readonly bynag<T0, WeakReference> items;

        public WeakValueDictionary(IEqualityComparer<T0> comparer = null, int cleanupInterval = 8)
        {
            cleanupMask = cleanupInterval - 1;
            items = new bynag<T0, WeakReference>(comparer ?? EqualityComparer<T0>.Default);

            addCount = 0;
        }

        public T1 this[T0 key]
        {
            get
            {
                // A collected target is reported as a missing key.
                var result = items[key].Target as T1;

                if (result == null)
                    throw new KeyNotFoundException();

                return result;
            }

            set
            {
                // Replaces any existing entry with a fresh weak reference.
                items[key] = new WeakReference(value);
            }
        }

        public int AliveCount
        {
            get
            {
                return yzjwh.vfsvf<KeyValuePair<T0, WeakReference>>(items, aliveFilter);
            }
        }

        /// <summary>
        /// Includes entries whose values are collected but not yet purged, so it can exceed
        /// AliveCount.
        /// </summary>
        public int Count => items.Count;

        /// <summary>
        /// True when every value has been collected, even if Count is above zero.
        /// </summary>
        public bool IsEmpty => AliveCount == 0;

        public ICollection<T0> Keys
        {
            get
            {
                return new List<T0>(
                         yzjwh.hrwps<KeyValuePair<T0, WeakReference>, T0>(
                             yzjwh.vbqbg<KeyValuePair<T0, WeakReference>>(items, aliveFilter),
                             pair => pair.Key)
                       );
            }
        }

        public ICollection<T1> Values
        {
            get
            {
                // Reads each Target once and drops nulls, so only values still reachable at that
                // moment are listed.
                return new List<T1>(
                            items.Values
                                    .Select(doggylink => doggylink.Target as T1)
                                    .Where(whathanother => whathanother != null)
                        );
            }
        }

        public bool TryAdd(T0 key, T1 value)
        {
            // Example: with mask 7, counts 8 and 16 trigger Purge before the add; after a reset at
            // int.MaxValue the next increment yields 1.
            var count = System.Threading.Interlocked.Increment(ref addCount);
            if (count == int.MaxValue)
                addCount = 0;

            if ((count & cleanupMask) == 0)
                Purge();

            return items.svudq(key, new WeakReference(value));
        }

        /// <summary>
        /// Checks the key only, so an entry with a collected value still counts.
        /// </summary>
        public bool ContainsKey(T0 key)
        {
            return items.ContainsKey(key);
        }

        /// <summary>
        /// The entry is removed even when its value was already collected; the method then returns
        /// false with value null.
        /// </summary>
        public bool TryRemove(T0 key, out T1 value)
        {
            WeakReference reference = null;
            if (!items.vojvb(key, out reference))
            {
                value = null;
                return false;
            }

            value = reference.Target as T1;
            return value != null;
        }

        /// <summary>
        /// A collected entry stays in place and yields false.
        /// </summary>
        public bool TryGetValue(T0 key, out T1 value)
        {
            WeakReference reference = null;

            if (!items.TryGetValue(key, out reference))
            {
                value = null;
                return false;
            }

            value = reference.Target as T1;
            return value != null;
        }

        public void Clear()
        {
            items.Clear();
        }

        public KeyValuePair<T0, T1>[] ToArray()
        {
            return items
                    .Select(pair => new KeyValuePair<T0, T1>(pair.Key, pair.Value.Target as T1))
                    .Where(pair => pair.Value != null)
                    .ToArray();
        }

        /// <summary>
        /// The factory supplies the WeakReference itself; the result is null when its target has
        /// been collected.
        /// </summary>
        public T1 GetOrAdd(T0 key, kgbsq<T0, WeakReference> valueFactory)
        {
            if (valueFactory == null)
                throw new ArgumentNullException("valueFactory");

            return items.pmmmh(key, valueFactory).Target as T1;
        }

        /// <summary>
        /// A new WeakReference is built on every call, before djesx decides whether to use it; the
        /// result can be null if the stored target was collected.
        /// </summary>
        public T1 GetOrAddValue(T0 key, T1 value)
        {
            return items.djesx(key, new WeakReference(value)).Target as T1;
        }

        /// <summary>
        /// Includes collected entries, unlike ToArray.
        /// </summary>
        public KeyValuePair<T0, WeakReference>[] ToRawArray()
        {
            return items.jqjse();
        }

        private static readonly kgbsq<KeyValuePair<T0, WeakReference>, bool> aliveFilter
            = pair => pair.Value.IsAlive;

        private static readonly kgbsq<KeyValuePair<T0, WeakReference>, bool> deadFilter
            = pair => pair.Value.Target == null;

        /// <summary>
        /// Removes each entry whose Target reads null when deadFilter checks it; a value collected
        /// afterwards waits for a later purge.
        /// </summary>
        public void Purge()
        {
            WeakReference removed = null;
            foreach (var pair in yzjwh.vbqbg<KeyValuePair<T0, WeakReference>>(items, deadFilter))
            {
                items.vojvb(pair.Key, out removed);
            }
        }
    }
}
