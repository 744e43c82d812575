/*
 * List wrapper in which every member takes the same private lock, so each single call is atomic
 * across threads, but a sequence such as asvne followed by whbjx is not. Enumeration and qkkdj
 * work on a copied list, so a foreach holds no lock and does not see later changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace huxpi
{
    internal class rvuaf<T0> : IEnumerable<T0>, IEnumerable
    {
        private readonly List<T0> items;
        private readonly object syncRoot;

        public rvuaf()
        {
            this.items = new List<T0>();
            this.syncRoot = new object();
        }

        public void whbjx(T0 item)
        {
            lock (this.syncRoot)
            {
                this.items.Add(item);
            }
        }

        /// <summary>
        /// The source collection is enumerated while the lock is held, so a slow source stalls
        /// every other caller until it finishes.
        /// </summary>
        public void popkw(IEnumerable<T0> collection)
        {
            lock (this.syncRoot)
            {
                this.items.AddRange(collection);
            }
        }

        public bool yokes(T0 item)
        {
            lock (this.syncRoot)
            {
                return this.items.Remove(item);
            }
        }

        public bool asvne(T0 item)
        {
            lock (this.syncRoot)
            {
                return this.items.Contains(item);
            }
        }

        public List<T0> qkkdj()
        {
            lock (this.syncRoot)
            {
                return new List<T0>(this.items);
            }
        }

        public int spzjk
        {
            get
            {
                lock (this.syncRoot)
                {
                    return this.items.Count;
                }
            }
        }

        /// <summary>
        /// Removes and returns the first item, wrapped by semmp.svupe; on an empty list it returns
        /// semmp.mjlch&lt;T0&gt;() and changes nothing. Removing index 0 shifts every remaining
        /// item, so each call takes time in proportion to Count.
        /// </summary>
        public guoyq<T0> zetpo()
        {
            lock (this.syncRoot)
            {
                if (this.items.Count == 0)
                    return semmp.mjlch<T0>();

                var ret = semmp.svupe(this.items[0]);
                this.items.RemoveAt(0);
                return ret;
            }
        }

        public T0[] pseto()
        {
            lock (this.syncRoot)
            {
                return this.items.ToArray();
            }
        }

        public IEnumerator<T0> GetEnumerator()
        {
            return this.qkkdj().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// An index outside 0 to Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public T0 this[int index]
        {
            get
            {
                lock (this.syncRoot)
                {
                    return this.items[index];
                }
            }
        }

        public void sviek()
        {
            lock (this.syncRoot)
            {
                this.items.Clear();
            }
        }
    }
}
