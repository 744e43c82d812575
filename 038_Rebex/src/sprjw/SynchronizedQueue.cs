/*
 * Provides a queue in which each operation runs under a lock on the private inner Queue. It can
 * also be used through wnwps<T>, whose two members map onto Enqueue and TryDequeue. Enumeration
 * works on a ToArray snapshot, so changes made during iteration do not affect it. The ICollection
 * synchronization members report false and throw, so callers cannot lock the collection from
 * outside.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace sprjw
{
	// thread-safe queue:
	internal class SynchronizedQueue<T> : wnwps<T>, IEnumerable<T>, IEnumerable, ICollection
	{
		private readonly Queue<T> queue;

		public SynchronizedQueue()
		{
			this.queue = new Queue<T>();
		}

		public SynchronizedQueue(IEnumerable<T> collection)
		{
			this.queue = new Queue<T>(collection);
		}

		public int Count
		{
			get
			{
				lock (this.queue)
					return this.queue.Count;
			}
		}

		public bool IsEmpty => this.Count == 0;

		public void CopyTo(T[] array, int index)
		{
			lock (this.queue)
				this.queue.CopyTo(array, index);
		}

		public void Enqueue(T item)
		{
			lock (this.queue)
				this.queue.Enqueue(item);
		}

		public IEnumerator<T> GetEnumerator()
		{
			return ((IEnumerable<T>) this.ToArray()).GetEnumerator();
		}

		public T[] ToArray()
		{
			lock (this.queue)
				return this.queue.ToArray();
		}

		public bool TryDequeue(out T result)
		{
			lock (this.queue)
			{
				// An empty queue gives default(T) and false instead of the exception Queue.Dequeue
				// would throw.
				if (this.queue.Count == 0)
				{
					result = default(T);
					return false;
				}
				result = this.queue.Dequeue();
				return true;
			}
		}

		public bool TryPeek(out T result)
		{
			lock (this.queue)
			{
				if (this.queue.Count == 0)
				{
					result = default(T);
					return false;
				}
				result = this.queue.Peek();
				return true;
			}
		}

		bool ICollection.IsSynchronized => false;

		/// <summary>
		/// Throwing here keeps outside code from locking the collection directly.
		/// </summary>
		object ICollection.SyncRoot => throw new NotSupportedException(
			"Synchronization root is not supported on concurrent collections.");

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		void ICollection.CopyTo(Array array, int index)
		{
			lock (this.queue)
				((ICollection) this.queue).CopyTo(array, index);
		}

		/// <summary>
		/// Enqueue never refuses an item, so this always returns true.
		/// </summary>
		bool wnwps<T>.ffvkg(T item)
		{
			this.Enqueue(item);
			return true;
		}

		bool wnwps<T>.sipak(out T item)
		{
			return this.TryDequeue(out item);
		}
	}
}
