using System;
using System.Collections.Generic;

namespace idwzl
{
    /// <summary>
    /// Represents a blocking, thread-safe, concurrent, enumerable version of <see cref="SynchronizedQueue{T}"/> (concurrent queue).
    /// </summary>
    /// <remarks>
    /// <para>
    /// <see cref="BlockingQueue{T0}"/> does not enforce thread safety on trivial
    /// operations on <typeparamref name="T0"/>. If it is desired that all operations
    /// on source objects are also tread safe, then
    /// it is necessary to protect them (i.e. publish a properly-constructed,
    /// immutable object or use reader and writer locks to access object internals.)
    /// This is consistent with .NET. While System.Collections.Concurrent.* collections offer
    /// thread safety, they don't extend to their items.
    /// </para>
    /// 
    /// <para>
    /// Methods that perform operations such as <see cref="CompleteAdding"/> and <see cref="IsAddingCompleted"/>
    /// on the <see cref="BlockingQueue{T0}"/> object are thread-safe. However,
    /// enumerating the collection is not a thread-safe operation. Use these methods to perform snapshot
    /// operations on the queue, but understand the consequences of enumerating the queue while
    /// the <see cref="BlockingQueue{T0}"/> object is being concurrently modified.
    /// </para>
    /// 
    /// </remarks>
    internal class BlockingQueue<T0> : IDisposable
    {
        /// <summary>
        /// The message of an exception that occurs
        /// when you try to call <see cref="Add"/> after the collection has been marked as complete for additions.
        /// </summary>
        private const string CompleteForAddingMessage = "The collection has been marked as complete with regards to additions.";

        /// <summary>
        /// Set only by Dispose(). Members that call ThrowIfDisposed then throw
        /// ObjectDisposedException.
        /// </summary>
        private bool disposed;
        private readonly SynchronizedQueue<T0> items = new SynchronizedQueue<T0>();
        /// <summary>
        /// Manual-reset: once set, it stays signalled and lets every waiter through until a
        /// consumer resets it.
        /// </summary>
        private readonly System.Threading.ManualResetEvent
            itemsAvailable = new System.Threading.ManualResetEvent(false);
        private readonly qnulh completion = new qnulh();

        /// <summary>
        /// Initializes a new instance of the <see cref="BlockingQueue{T0}"/> class.
        /// </summary>
        public BlockingQueue() {
        }

        /// <summary>
        /// Gets the number of items contained in the <see cref="BlockingQueue{T0}"/>.
        /// </summary>
        public int Count {
            get {
                ThrowIfDisposed();
                return items.Count;
            }
        }

        /// <summary>
        /// Gets whether this <see cref="BlockingQueue{T0}"/> has been marked complete
        /// for adding.
        /// </summary>
        public bool IsAddingCompleted {
            get {
                ThrowIfDisposed();
                return completion.rafix;
            }
        }

        /// <summary>
        /// Gets whether this <see cref="BlockingQueue{T0}"/> is marked as
        /// complete for adding and whether it is empty.
        /// </summary>
        public bool IsCompleted {
            get {
                ThrowIfDisposed();
                return IsAddingCompleted && items.Count == 0;
            }
        }

        /// <summary>
        /// Adds the specified item to the <see cref="BlockingQueue{T0}"/>.
        /// </summary>
        /// <param name="item">The item to add.</param>
        /// <exception cref="System.InvalidOperationException">
        /// <para>
        /// The collection has been marked as complete with regards to additions.
        /// </para>
        /// </exception>
        public void Add(T0 item) {
            ThrowIfDisposed();
            if (IsAddingCompleted) {
                throw new InvalidOperationException(CompleteForAddingMessage);
            }

            items.Add(item);
            // Signal after the enqueue, so a woken consumer finds the item.
            itemsAvailable.Set();
        }

        /// <summary>
        /// Marks the <see cref="BlockingQueue{T0}"/> instances to not accept any
        /// new additions.
        /// </summary>
        public void CompleteAdding() {
            ThrowIfDisposed();
            completion.gdbqo();
            // Signal after marking completion so blocked consumers wake, see IsAddingCompleted,
            // and either drain the remaining items or exit.
            itemsAvailable.Set();
        }

        /// <summary>
        ///  Retrieves the items in the <see cref="BlockingQueue{T0}"/> in a thread-safe manner.
        /// </summary>
        /// <remarks>
        /// Each retrieved item is removed from the <see cref="BlockingQueue{T0}"/>.
        /// 
        /// <para>
        /// Retrieving items from the <see cref="BlockingQueue{T0}"/> is a blocking call.
        /// An additional call to <see cref="CompleteAdding"/> is required to let the
        /// consumers know that no new items will be added and to stop blocking. Otherwise, retrieving
        /// items will block forever.
        /// </para>
        /// 
        /// </remarks>
        /// <returns>The items stored in the <see cref="BlockingQueue{T0}"/>.</returns>
        public IEnumerable<T0> GetConsumingEnumerable() {
            // This is an iterator, so this check and the loop run only when enumeration starts,
            // not when the method is called.
            ThrowIfDisposed();
            try {
                while (true) {
                    T0 item;

                    // Drain everything queued before deciding to wait. With several consumers,
                    // each item goes to exactly one of them through TryTake.
                    while (items.TryTake(out item))
                        yield return item;

                    // wait for new items to show up
                    if (IsAddingCompleted) {
                        // Items enqueued just before completion can appear after the drain. Loop
                        // back and drain them rather than leave with items still queued.
                        if (Count > 0) {
                            continue;
                        }

                        // well, need to make sure another consumer in some thread does not get the RESET mark.
                        itemsAvailable.Set();

                        break;
                    }

                    // Blocks until Add or CompleteAdding signals. Reset follows so the next pass
                    // waits again. An item added between WaitOne and Reset is still picked up by
                    // the drain at the top of the loop.
                    itemsAvailable.WaitOne();
                    itemsAvailable.Reset();
                }
            } finally {
                // Also runs when a consumer stops enumerating early and disposes the enumerator.
                // It re-signals so other consumers are not left blocked on an event this one
                // reset.
                itemsAvailable.Set();
            }
        }

        public void Dispose() {
            Dispose(true);
            disposed = true;
        }

        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                // Closes the wait handle only on the managed path. This class has no finalizer.
                itemsAvailable.Close();
            }
        }

        private void ThrowIfDisposed() {
            if (disposed) {
                throw new ObjectDisposedException("BlockingCollection<T> (shim)");
            }
        }
    }
}
