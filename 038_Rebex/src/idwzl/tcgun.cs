/*
 * Holds a set of distinct items as the keys of a Dictionary whose values are all true, so
 * membership uses the comparer given at construction. None of its members take a lock.
 */
using System.Collections.Generic;

namespace idwzl
{
    internal class tcgun<T0> : System.Collections.Generic.IEnumerable<T0>, System.Collections.IEnumerable
    {
        /// <summary>
        /// Only the keys matter; every stored value is true.
        /// </summary>
        private readonly Dictionary<T0, bool> items;

        public int lbabj
        {
            get
            {
                return this.items.Count;
            }
        }

        public tcgun() : this(EqualityComparer<T0>.Default)
        {
        }

        /// <summary>
        /// A null comparer is rejected rather than replaced.
        /// </summary>
        public tcgun(IEqualityComparer<T0> comparer)
        {
            if (comparer == null)
            {
                throw new System.ArgumentNullException("comparer");
            }
            this.items = new Dictionary<T0, bool>(comparer);
        }

        /// <summary>
        /// Duplicates in the collection are skipped by ymtix without error.
        /// </summary>
        public tcgun(IEnumerable<T0> collection, IEqualityComparer<T0> comparer)
        {
            if (collection == null)
            {
                throw new System.ArgumentNullException("collection");
            }
            if (comparer == null)
            {
                throw new System.ArgumentNullException("comparer");
            }
            this.items = new Dictionary<T0, bool>(comparer);
            foreach (T0 item in collection)
            {
                this.ymtix(item);
            }
        }

        /// <summary>
        /// Returns false and leaves the set unchanged when the item is already present.
        /// </summary>
        public bool ymtix(T0 item)
        {
            if (this.items.ContainsKey(item))
            {
                return false;
            }
            this.items.Add(item, true);
            return true;
        }

        public bool cqgfx(T0 item)
        {
            return this.items.Remove(item);
        }

        public void qvxcr()
        {
            this.items.Clear();
        }

        public System.Collections.Generic.IEnumerator<T0> GetEnumerator()
        {
            // Enumerates the live keys, so changing the set during enumeration makes Dictionary
            // throw InvalidOperationException.
            return this.items.Keys.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
