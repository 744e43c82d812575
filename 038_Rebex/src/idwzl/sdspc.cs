/*
 * Wraps a private Dictionary so that each read or write takes a Monitor lock on that dictionary,
 * which makes every single call atomic with respect to the others. Keys, Values, the enumerator
 * and ekulu copy the contents into arrays while the lock is held and hand out those copies, so
 * callers can walk them without holding the lock or seeing later changes. The compound members do
 * their check and their write within one lock hold: ygmhl and clzbv add or update, bplhk and scfsa
 * get or add, mvpqx adds only when absent, xwuqa removes and returns the value, and sdsio replaces
 * only on a matching value. Factories passed to these members run while the lock is held, so they
 * delay every other caller until they return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace idwzl
{
    internal class sdspc<T0,T1> : IDictionary<T0,T1>, ICollection<KeyValuePair<T0,T1>>, IEnumerable<KeyValuePair<T0,T1>>, System.Collections.IEnumerable
    {
        /// <summary>
        /// The only state, and also the lock object; it is private and no member returns it, so no
        /// other code can lock on it.
        /// </summary>
        private readonly Dictionary<T0,T1> dictionary;

        /// <summary>
        /// A null comparer is replaced by the default comparer in the next constructor.
        /// </summary>
        public sdspc() : this((IEqualityComparer<T0>)null)
        {
        }

        public sdspc(IEqualityComparer<T0> comparer)
        {
            IEqualityComparer<T0> effectiveComparer = comparer; if ((object)comparer == null) { effectiveComparer = EqualityComparer<T0>.Default; }
            this.dictionary = new Dictionary<T0,T1>(effectiveComparer);
        }

        /// <summary>
        /// Items go through ICollection.Add, so a duplicate key in the input throws
        /// ArgumentException; no lock is taken because the instance is not yet reachable by other
        /// threads.
        /// </summary>
        public sdspc(IEnumerable<KeyValuePair<T0,T1>> collection)
        {
            this.dictionary = new Dictionary<T0,T1>();
            foreach (var item in collection)
            {
                ((ICollection<KeyValuePair<T0,T1>>)this.dictionary).Add(item);
            }
        }

        public sdspc(IEnumerable<KeyValuePair<T0,T1>> collection, IEqualityComparer<T0> comparer)
        {
            // The comparer is passed straight to Dictionary, which uses the default comparer when
            // it is null.
            this.dictionary = new Dictionary<T0,T1>(comparer);
            foreach (var item in collection)
            {
                ((ICollection<KeyValuePair<T0,T1>>)this.dictionary).Add(item);
            }
        }

        /// <summary>
        /// The getter throws KeyNotFoundException for a missing key, while the setter adds a new
        /// key or overwrites an existing one.
        /// </summary>
        public T1 this[T0 key]
        {
            get
            {
                // Monitor.Enter sets lockTaken only once the lock is actually acquired, so the
                // finally block releases it only when it is held, even if Enter itself is
                // interrupted.
                bool lockTaken = false;
                T1 result;
                try
                {
                    Monitor.Enter(this.dictionary, ref lockTaken);
                    result = this.dictionary[key];
                }
                finally
                {
                    if (lockTaken)
                        Monitor.Exit(this.dictionary);
                }

                // The value is returned only after the lock has been released.
                return result;
            }
            set
            {
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this.dictionary, ref lockTaken);
                    this.dictionary[key] = value;
                }
                finally
                {
                    if (lockTaken)
                        Monitor.Exit(this.dictionary);
                }
            }
        }

        public int Count
        {
            get
            {
                bool lockTaken = false;
                int result;
                try
                {
                    Monitor.Enter(this.dictionary, ref lockTaken);
                    result = this.dictionary.Count;
                }
                finally
                {
                    if (lockTaken)
                        Monitor.Exit(this.dictionary);
                }

                return result;
            }
        }

        /// <summary>
        /// True when Count is 0; it locks once through Count, so another thread may have changed
        /// the contents by the time the caller acts on it.
        /// </summary>
        public bool lqepa
        {
            get
            {
                return this.Count == 0;
            }
        }

        public ICollection<T0> Keys
        {
            get
            {
                bool lockTaken = false;
                ICollection<T0> result;
                try
                {
                    Monitor.Enter(this.dictionary, ref lockTaken);
                    // The returned array is a snapshot and does not follow later changes; because
                    // it is an array, Add or Remove on it throws NotSupportedException.
                    result = this.dictionary.Keys.ToArray();
                }
                finally
                {
                    if (lockTaken)
                        Monitor.Exit(this.dictionary);
                }

                return result;
            }
        }

        public ICollection<T1> Values
        {
            get
            {
                bool lockTaken = false;
                ICollection<T1> result;
                try
                {
                    Monitor.Enter(this.dictionary, ref lockTaken);
                    result = this.dictionary.Values.ToArray();
                }
                finally
                {
                    if (lockTaken)
                        Monitor.Exit(this.dictionary);
                }

                return result;
            }
        }

        /// <summary>
        /// Example: with addValueFactory k =&gt; 1 and updateValueFactory (k, v) =&gt; v + 1, the
        /// first call for a key stores and returns 1, and the second stores and returns 2.
        /// </summary>
        public T1 ygmhl(T0 key, Func<T0, T1> addValueFactory, Func<T0, T1, T1> updateValueFactory)
        {
            // Only the update factory is checked before the lock is taken.
            if (updateValueFactory == null)
            {
                throw new ArgumentNullException("updateValueFunc");
            }

            T1 result;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this.dictionary, ref lockTaken);
                T1 existing;
                // If either factory throws, the assignment below is skipped and the dictionary is
                // left as it was.
                result = (this.dictionary.TryGetValue(key, out existing) ? updateValueFactory.Invoke(key, existing) : addValueFactory.Invoke(key));
                this.dictionary[key] = result;
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(this.dictionary);
            }

            return result;
        }

        public T1 clzbv(T0 key, T1 addValue, Func<T0, T1, T1> updateValueFactory)
        {
            // The fixed addValue is captured in a lambda, so the add-or-update logic lives only in
            // ygmhl.
            return this.ygmhl(key, (T0 _) => addValue, updateValueFactory);
        }

        public void Clear()
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this.dictionary, ref lockTaken);
                this.dictionary.Clear();
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(this.dictionary);
            }
        }

        public bool ContainsKey(T0 key)
        {
            bool lockTaken = false;
            bool result;
            try
            {
                Monitor.Enter(this.dictionary, ref lockTaken);
                result = this.dictionary.ContainsKey(key);
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(this.dictionary);
            }

            return result;
        }

        /// <summary>
        /// This is an iterator, so the snapshot is taken on the first MoveNext rather than at the
        /// call. The lock is released before the first item is yielded, so a slow consumer never
        /// blocks writers.
        /// </summary>
        public System.Collections.Generic.IEnumerator<KeyValuePair<T0,T1>> GetEnumerator()
        {
            bool lockTaken = false;
            // Keeps the exact instance that was locked, so the finally block releases that same
            // object.
            Dictionary<T0,T1> lockObject = default;
            KeyValuePair<T0,T1>[] snapshot;
            try
            {
                Monitor.Enter(lockObject = this.dictionary, ref lockTaken);
                snapshot = this.dictionary.ToArray();
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(lockObject);
            }

            KeyValuePair<T0,T1>[] items = snapshot;
            for (int index = 0; index < items.Length; index++)
            {
                KeyValuePair<T0,T1> item = items[index];
                yield return item;
            }
        }

        /// <summary>
        /// Example: if the key is absent, the factory is called once and its result is stored and
        /// returned; a later call with the same key returns the stored value without calling the
        /// factory.
        /// </summary>
        public T1 bplhk(T0 key, Func<T0, T1> valueFactory)
        {
            T1 result;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this.dictionary, ref lockTaken);
                if (!this.dictionary.TryGetValue(key, out result))
                {
                    // The factory runs inside the lock, which prevents two threads from both
                    // adding a value for the same key.
                    result = valueFactory.Invoke(key);
                    this.dictionary.Add(key, result);
                }
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(this.dictionary);
            }

            return result;
        }

        public T1 scfsa(T0 key, T1 value)
        {
            return this.bplhk(key, (T0 _) => value);
        }

        /// <summary>
        /// Returns a copy of all pairs taken in one lock hold, so the keys and values in it belong
        /// to one consistent state.
        /// </summary>
        public KeyValuePair<T0,T1>[] ekulu()
        {
            bool lockTaken = false;
            KeyValuePair<T0,T1>[] result;
            try
            {
                Monitor.Enter(this.dictionary, ref lockTaken);
                result = this.dictionary.ToArray();
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(this.dictionary);
            }

            return result;
        }

        /// <summary>
        /// Adds only when the key is absent and returns true; for an existing key it leaves the
        /// stored value untouched and returns false, without throwing.
        /// </summary>
        public bool mvpqx(T0 key, T1 value)
        {
            bool lockTaken = false;
            bool result;
            try
            {
                Monitor.Enter(this.dictionary, ref lockTaken);
                if (this.dictionary.ContainsKey(key))
                {
                    result = false;
                }
                else
                {
                    this.dictionary.Add(key, value);
                    result = true;
                }
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(this.dictionary);
            }

            return result;
        }

        public bool TryGetValue(T0 key, out T1 value)
        {
            bool lockTaken = false;
            bool result;
            try
            {
                Monitor.Enter(this.dictionary, ref lockTaken);
                result = this.dictionary.TryGetValue(key, out value);
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(this.dictionary);
            }

            return result;
        }

        /// <summary>
        /// Removes the key and reports the removed value through value; on a miss, value is
        /// default(T1) and the result is false.
        /// </summary>
        public bool xwuqa(T0 key, out T1 value)
        {
            bool lockTaken = false;
            bool result;
            try
            {
                Monitor.Enter(this.dictionary, ref lockTaken);
                if (this.dictionary.TryGetValue(key, out value))
                {
                    result = this.dictionary.Remove(key);
                }
                else
                {
                    value = default(T1);
                    result = false;
                }
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(this.dictionary);
            }

            return result;
        }

        /// <summary>
        /// Example: with 5 stored, sdsio(k, 6, 5) stores 6 and returns true; a repeated sdsio(k, 7,
        /// 5) returns false because the current value is now 6. A missing key returns false and is
        /// not added.
        /// </summary>
        public bool sdsio(T0 key, T1 newValue, T1 comparisonValue)
        {
            bool lockTaken = false;
            bool result;
            try
            {
                Monitor.Enter(this.dictionary, ref lockTaken);
                T1 current;
                if (!this.dictionary.TryGetValue(key, out current))
                {
                    result = false;
                }
                else
                {
                    // Values are compared with the default comparer for T1, not with the key
                    // comparer given to the constructor.
                    IEqualityComparer<T1> valueComparer = EqualityComparer<T1>.Default;
                    if (!valueComparer.Equals(current, comparisonValue))
                    {
                        result = false;
                    }
                    else
                    {
                        this.dictionary[key] = newValue;
                        result = true;
                    }
                }
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(this.dictionary);
            }

            return result;
        }

        bool ICollection<KeyValuePair<T0,T1>>.IsReadOnly
        {
            get
            {
                // A constant, so no lock is needed.
                return false;
            }
        }

        /// <summary>
        /// Like Dictionary.Add, this throws ArgumentException when the key already exists.
        /// </summary>
        void ICollection<KeyValuePair<T0,T1>>.Add(KeyValuePair<T0,T1> item)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this.dictionary, ref lockTaken);
                ((ICollection<KeyValuePair<T0,T1>>)this.dictionary).Add(item);
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(this.dictionary);
            }
        }

        void IDictionary<T0,T1>.Add(T0 key, T1 value)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this.dictionary, ref lockTaken);
                this.dictionary.Add(key, value);
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(this.dictionary);
            }
        }

        /// <summary>
        /// A pair counts as present only when its key exists and its value matches the stored one.
        /// </summary>
        bool ICollection<KeyValuePair<T0,T1>>.Contains(KeyValuePair<T0,T1> item)
        {
            bool lockTaken = false;
            bool result;
            try
            {
                Monitor.Enter(this.dictionary, ref lockTaken);
                result = ((ICollection<KeyValuePair<T0,T1>>)this.dictionary).Contains(item);
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(this.dictionary);
            }

            return result;
        }

        /// <summary>
        /// Dictionary checks the array bounds and throws if the contents do not fit from arrayIndex
        /// onwards.
        /// </summary>
        void ICollection<KeyValuePair<T0,T1>>.CopyTo(KeyValuePair<T0,T1>[] array, int arrayIndex)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this.dictionary, ref lockTaken);
                ((ICollection<KeyValuePair<T0,T1>>)this.dictionary).CopyTo(array, arrayIndex);
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(this.dictionary);
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Removes the entry only when both its key and its value match.
        /// </summary>
        bool ICollection<KeyValuePair<T0,T1>>.Remove(KeyValuePair<T0,T1> item)
        {
            bool lockTaken = false;
            bool result;
            try
            {
                Monitor.Enter(this.dictionary, ref lockTaken);
                result = ((ICollection<KeyValuePair<T0,T1>>)this.dictionary).Remove(item);
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(this.dictionary);
            }

            return result;
        }

        /// <summary>
        /// Removes the entry by key, whatever its value.
        /// </summary>
        bool IDictionary<T0,T1>.Remove(T0 key)
        {
            bool lockTaken = false;
            bool result;
            try
            {
                Monitor.Enter(this.dictionary, ref lockTaken);
                result = this.dictionary.Remove(key);
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(this.dictionary);
            }

            return result;
        }
    }
}
