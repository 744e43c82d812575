/*
 * SynchronizedQueue wraps a Queue<T> and locks it for each operation. TryDequeue and TryPeek test
 * for emptiness and act within the same lock, so a check cannot be invalidated before the item is
 * taken. Enumeration and ToArray work on arrays copied under the lock. The class also implements
 * sfsml<T> by forwarding bwlmb to Enqueue and sjodf to TryDequeue. ProducerConsumerQueue only adds
 * the names Add and TryTake over the same two operations.
 */
namespace jikdl
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    
    
    internal class SynchronizedQueue<T> : sfsml<T>, System.Collections.Generic.IEnumerable<T>, System.Collections.ICollection, System.Collections.IEnumerable
    {
        
        // 
        //         A queue that can be used as a producer-consumer concurrent queue.
        //         
        private readonly System.Collections.Generic.Queue<T> queue;
        /// <summary>
        /// The queue field is the lock object for every member. No member returns it, so only this
        /// class locks it.
        /// </summary>
        public SynchronizedQueue()
        {
            this.queue = new System.Collections.Generic.Queue<T>();
        }
        
        /// <summary>
        /// Copies the collection when constructed, so later changes to the source collection are
        /// not seen.
        /// </summary>
        public SynchronizedQueue(System.Collections.Generic.IEnumerable<T> collection)
        {
            this.queue = new System.Collections.Generic.Queue<T>(collection);
        }
        
        public int Count
        {
            get
            {
                lock (queue)
                {
                    return queue.Count;
                }
            }
        }
        
        /// <summary>
        /// Reads Count under its own lock, so the result can be outdated by the time it is used.
        /// Prefer TryDequeue to a check followed by a dequeue.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return (this.Count == 0);
            }
        }
        
        public void CopyTo(T[] array, int index)
        {
            lock (queue)
            {
                queue.CopyTo(array, index);
            }
        }
        
        public void Enqueue(T item)
        {
            lock (queue)
            {
                queue.Enqueue(item);
            }
        }
        
        /// <summary>
        /// Enumerates a ToArray snapshot, so items enqueued or dequeued afterwards do not affect an
        /// enumeration in progress.
        /// </summary>
        public System.Collections.Generic.IEnumerator<T> GetEnumerator()
        {
            return ((System.Collections.Generic.IEnumerable<T>)(this.ToArray())).GetEnumerator();
        }
        
        public T[] ToArray()
        {
            lock (queue)
            {
                return queue.ToArray();
            }
        }
        
        // 
        //         Removes an element from the front of the queue, returning
        //         true if the queue was not empty or false if it was.
        //         
        public bool TryDequeue(out T item)
        {
            // The count test and the Dequeue share this lock, so two consumers can never both take
            // the last item. The losing consumer receives default(T) and false.
            lock (queue)
            {
                if ((queue.Count == 0))
                {
                    item = default(T);
                    return false;
                }
                else
                {
                    item = queue.Dequeue();
                    return true;
                }
            }
        }
        
        // 
        //         Looks at the element at the front of the queue, returning
        //         true if the queue was not empty or false if it was.
        //         
        public bool TryPeek(out T item)
        {
            lock (queue)
            {
                if ((queue.Count == 0))
                {
                    item = default(T);
                    return false;
                }
                else
                {
                    item = queue.Peek();
                    return true;
                }
            }
        }
        
        /// <summary>
        /// Reports false, and SyncRoot throws, so ICollection callers cannot get an external lock
        /// and must rely on the per-call locking.
        /// </summary>
        bool System.Collections.ICollection.IsSynchronized
        {
            get
            {
                return false;
            }
        }
        
        object System.Collections.ICollection.SyncRoot
        {
            get
            {
                throw new System.NotSupportedException("Synchronization root is not supported on concurrent collections.");
            }
        }
        
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        
        void System.Collections.ICollection.CopyTo(System.Array array, int index)
        {
            lock (queue)
            {
                ((System.Collections.ICollection)(queue)).CopyTo(array, index);
            }
        }
        
        /// <summary>
        /// Always returns true after enqueueing, because the underlying queue grows instead of
        /// refusing items.
        /// </summary>
        bool sfsml<T>.bwlmb(T item)
        {
            this.Enqueue(item);
            return true;
        }
        
        /// <summary>
        /// Same result as TryDequeue: false with default(T) when the queue is empty.
        /// </summary>
        bool sfsml<T>.sjodf(out T item)
        {
            return this.TryDequeue(out item);
        }
    }
    
    /// <summary>
    /// Adds no state of its own. Add and TryTake behave exactly as Enqueue and TryDequeue.
    /// </summary>
    internal class ProducerConsumerQueue<T> : SynchronizedQueue<T>
    {
        
        public ProducerConsumerQueue()
        {
        }
        
        public ProducerConsumerQueue(System.Collections.Generic.IEnumerable<T> collection) : 
                base(collection)
        {
        }
        
        public void Add(T item)
        {
            this.Enqueue(item);
        }
        
        public bool TryTake(out T item)
        {
            return this.TryDequeue(out item);
        }
    }
}
