using System.Collections.Generic;

namespace idwzl
{
    /// <summary>
    /// Concurrent queue, which uses Queue internally.
    /// </summary>
    internal class SimpleConcurrentQueue<T0> : SynchronizedQueue<T0>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public SimpleConcurrentQueue() { 
        
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="p0"></param>
        public SimpleConcurrentQueue(IEnumerable<T0> p0) : base(p0) { 
        
        }

        /// <summary>
        /// Enqueues an item.
        /// </summary>
        /// <param name="p0"></param>
        public void Enqueue(T0 p0) {
            // Alias for Add. It uses the same internal lock as every base-class operation.
            Add(p0);
        }

        /// <summary>
        /// Dequeues an item.
        /// </summary>
        /// <param name="p0"></param>
        /// <returns></returns>
        public bool TryDequeue(out T0 p0) {
            // Alias for TryTake. It returns false and default(T0) when the queue is empty instead
            // of throwing.
            return TryTake(out p0);
        }
    }
}
