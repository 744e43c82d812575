/*
 * Wraps a List<T> so that each list operation runs under one private lock, which makes it atomic
 * across threads. Enumeration and GetSnapshot work on a copy taken under the lock, so callers can
 * iterate while other threads modify the list, but they see no later changes. TakeFirst removes
 * and returns the head in one locked step, wrapped in dqdmk<T> through xrxpg helpers. It returns a
 * separate result when the list is empty.
 */
namespace xaaom
{
    internal class SynchronizedList<T> : System.Collections.Generic.IEnumerable<T>, System.Collections.IEnumerable
    {
        private readonly System.Collections.Generic.List<T> items;

        private readonly object syncRoot;

        public SynchronizedList()
        {
            this.items = new System.Collections.Generic.List<T>();
            this.syncRoot = new object();
        }

        public void Add(T item)
        {
            lock (this.syncRoot)
            {
                this.items.Add(item);
            }
        }

        public void AddRange(System.Collections.Generic.IEnumerable<T> collection)
        {
            lock (this.syncRoot)
            {
                this.items.AddRange(collection);
            }
        }

        public bool Remove(T item)
        {
            lock (this.syncRoot)
            {
                return this.items.Remove(item);
            }
        }

        public bool Contains(T item)
        {
            lock (this.syncRoot)
            {
                return this.items.Contains(item);
            }
        }

        public System.Collections.Generic.List<T> GetSnapshot()
        {
            lock (this.syncRoot)
            {
                return new System.Collections.Generic.List<T>(this.items);
            }
        }

        public int Count
        {
            get
            {
                lock (this.syncRoot)
                {
                    return this.items.Count;
                }
            }
        }

        public dqdmk<T> TakeFirst()
        {
            lock (this.syncRoot)
            {
                if (this.items.Count == 0)
                {
                    // On an empty list nothing is removed and no exception is thrown. The caller
                    // gets the value from xrxpg.dacmp instead.
                    return xrxpg.dacmp<T>();
                }
                dqdmk<T> i = xrxpg.ejagw<T>(this.items[0]);
                // RemoveAt(0) shifts every remaining element down, so each take costs time in
                // proportion to the count.
                this.items.RemoveAt(0);
                return i;
            }
        }

        public T[] ToArray()
        {
            lock (this.syncRoot)
            {
                return this.items.ToArray();
            }
        }

        public System.Collections.Generic.IEnumerator<T> GetEnumerator()
        {
            // Because the loop runs over a copy, the lock is held only while copying, not during
            // the caller's loop.
            return this.GetSnapshot().GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public T this[int index]
        {
            get
            {
                lock (this.syncRoot)
                {
                    // An index out of range throws from List<T>, and the lock statement still
                    // releases the lock.
                    return this.items[index];
                }
            }
        }

        public void Clear()
        {
            lock (this.syncRoot)
            {
                this.items.Clear();
            }
        }
    }
}
