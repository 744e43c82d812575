using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace idwzl
{
    /// <summary>
    /// A thread safe queue implementation using <see cref="Queue{T}"/>.
    /// </summary>
    /// <typeparam name="T">Item type.</typeparam>
    internal class SynchronizedQueue<T> : iuvmt<T>, IEnumerable<T>, ICollection
    {
        /// <summary>
        /// Internal queue.
        /// </summary>
        private readonly Queue<T> queue;

        /// <summary>
        /// Constructor.
        /// </summary>
        public SynchronizedQueue() {
            queue = new Queue<T>();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="collection">The collection to iterate over and add to the queue.</param>
        public SynchronizedQueue(IEnumerable<T> collection) {
            // The source is copied once, here. Later changes to it are not reflected.
            queue = new Queue<T>(collection);
        }

        /// <summary>
        /// Gets the number of items in this collection at the time of the call.
        /// </summary>
        public int Count {
            get {
                bool lockTaken = false;
                int val;

                try {
                    // Enter sits inside try with lockTaken, so Exit runs only if the lock was
                    // acquired. The lock is the private queue, so code outside this class cannot
                    // take it.
                    System.Threading.Monitor.Enter(queue, ref lockTaken);
                    val = queue.Count;
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(queue);
                    }
                }

                return val;
            }
        }

        /// <summary>
        /// Indicates whether this collection was empty at the time of the call.
        /// </summary>
        public bool IsEmpty {
            get {
                // Each call takes and releases the lock, so the answer may already be stale when
                // the caller acts on it.
                return Count == 0;
            }
        }

        /// <summary>
        /// Copies the items of this collection into the given array, starting at the given index.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="array"></param>
        public void CopyTo(T[] array, int index) {
            bool lockTaken = false;

            try {
                System.Threading.Monitor.Enter(queue, ref lockTaken);
                // Bounds errors from Queue.CopyTo are thrown under the lock, and the finally still
                // releases it.
                queue.CopyTo(array, index);
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(queue);
                }
            }
        }

        /// <summary>
        /// Enqueues an item into this queue.
        /// </summary>
        /// <param name="item"></param>
        public void Add(T item) {
            bool lockTaken = false;

            try {
                System.Threading.Monitor.Enter(queue, ref lockTaken);
                queue.Enqueue(item);
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(queue);
                }
            }
        }

        public IEnumerator<T> GetEnumerator() {
            // Enumerates an array copied under the lock. Concurrent adds or takes never break
            // enumeration, and they are not seen by it.
            return ToArray().AsEnumerable().GetEnumerator();
        }

        /// <summary>
        /// Copies items of this collection to a new array.
        /// </summary>
        /// <returns></returns>
        public T[] ToArray() {
            bool lockTaken = false;
            T[] result;

            try {
                System.Threading.Monitor.Enter(queue, ref lockTaken);
                result = queue.ToArray();
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(queue);
                }
            }

            return result;
        }

        /// <summary>
        /// Tries to dequeue an item.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool TryTake(out T value) {
            Queue<T> locking = queue;
            bool lockTaken = false;

            try {
                // The lock object is captured in locking so that Exit releases exactly the object
                // Enter took. The field is readonly, so both refer to the same queue.
                System.Threading.Monitor.Enter((locking = (queue)), ref lockTaken);

                // An empty queue returns false with default(T) instead of letting Dequeue throw.
                if (queue.Count == 0) {
                    value = default(T);
                    return false;
                }

                value = queue.Dequeue();
                return true;
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(locking);
                }
            }
        }

        /// <summary>
        /// Peeks the first item if any is available.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool TryPeek(out T value) {
            Queue<T> locking = queue;
            bool lockTaken = false;

            try {
                System.Threading.Monitor.Enter((locking = (queue)), ref lockTaken);

                if (queue.Count == 0) {
                    value = default(T);
                    return false;
                }

                value = queue.Peek();
                return true;
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(locking);
                }
            }
        }

        bool ICollection.IsSynchronized {
            get {
                // Reports false, and SyncRoot throws, so callers cannot lock from outside. Every
                // operation locks internally instead.
                return false;
            }
        }
        object ICollection.SyncRoot {
            get {
                throw new NotSupportedException("Synchronization root is not supported on concurrent collections.");
            }
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return (IEnumerator)GetEnumerator();
        }

        void ICollection.CopyTo(Array array, int index) {
            bool lockTaken = false;

            try {
                System.Threading.Monitor.Enter(queue, ref lockTaken);
                ((ICollection)queue).CopyTo(array, index);
            } finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(queue);
                }
            }
        }

        /// <summary>
        /// The queue is unbounded, so adding through this interface always reports success.
        /// </summary>
        bool iuvmt<T>.xnjzp(T item) {
            Add(item);
            return true;
        }

        bool iuvmt<T>.jftln(out T item) {
            return TryTake(out item);
        }
    }
}
