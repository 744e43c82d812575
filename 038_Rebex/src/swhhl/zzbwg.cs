/*
 * A FIFO queue over a Queue<T0>, where each member that touches the queue locks the Queue instance
 * itself. loctu enqueues, while zaotu takes the head and alict peeks at it; both return false with
 * default(T0) when the queue is empty. Enumeration runs over an array from ToArray made under the
 * lock. The noysb interface maps onto loctu, whose add always reports success, and onto zaotu.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace swhhl
{
    // Náhrada za ConcurrentQueue
    internal class zzbwg<T0> : noysb<T0>, IEnumerable<T0>, IEnumerable, ICollection
    {
        private readonly Queue<T0> queue;

        public zzbwg()
        {
            queue = new Queue<T0>();
        }

        public zzbwg(IEnumerable<T0> items)
        {
            // Queue copies items in their enumeration order, so the first item given is the first
            // one dequeued.
            queue = new Queue<T0>(items);
        }

        public int Count
        {
            get {
                lock (queue)
                {
                    return queue.Count;
                }
            }
        }

        public bool zwtfk
        {
            get {
                return Count == 0;
            }
        }

        public void biqpo(T0[] array, int index)
        {
            lock (queue)
            {
                queue.CopyTo(array, index);
            }
        }

        public void loctu(T0 item)
        {
            lock (queue)
            {
                queue.Enqueue(item);
            }
        }

        public IEnumerator<T0> GetEnumerator()
        {
            // Iterates the ToArray copy, so later enqueues or dequeues are not seen and no lock is
            // held while iterating.
            return ((IEnumerable<T0>)jrwjn()).GetEnumerator();
        }

        public T0[] jrwjn()
        {
            lock (queue)
            {
                T0[] array = queue.ToArray();
                return array;
            }
        }

        public bool zaotu(out T0 item)
        {
            lock (queue)
            {
                if (queue.Count == 0)
                {
                    item = default(T0);
                    return false;
                }
                item = queue.Dequeue();
                return true;
            }
        }

        /// <summary>
        /// Works like zaotu but leaves the head item in the queue.
        /// </summary>
        public bool alict(out T0 item)
        {
            lock (queue)
            {
                if (queue.Count == 0)
                {
                    item = default(T0);
                    return false;
                }
                item = queue.Peek();
                return true;
            }
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            // The internal lock object is not handed out; reading SyncRoot always throws
            // NotSupportedException.
            get { throw new NotSupportedException("Synchronization root is not supported on concurrent collections."); }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        void ICollection.CopyTo(Array array, int index)
        {
            lock (queue)
            {
                ((ICollection)queue).CopyTo(array, index);
            }
        }

        bool noysb<T0>.trvhe(T0 item)
        {
            loctu(item);
            return true;
        }

        bool noysb<T0>.qsufe(out T0 item)
        {
            return zaotu(out item);
        }
    }
}
