/*
 * List whose members all take one private lock, so each call is atomic on its own. Enumeration
 * walks a copy taken under the lock, so changes made during a foreach neither show up in it nor
 * throw. Sequences of calls, such as Count followed by the indexer, are not atomic together.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace velmetor
{
	internal class SyncList<T> : System.Collections.Generic.IEnumerable<T>, System.Collections.IEnumerable
	{
		private readonly System.Collections.Generic.List<T> items;

		private readonly object syncRoot;

		public SyncList()
		{
			items = new System.Collections.Generic.List<T>();
			syncRoot = new object();
		}

		public void Add(T item)
		{
			lock (syncRoot)
			{
				items.Add(item);
			}
		}

		public void AddRange(IEnumerable<T> collection)
		{
			lock (syncRoot)
			{
				// The source collection is enumerated while the lock is held.
				items.AddRange(collection);
			}
		}

		public bool Remove(T item)
		{
			lock (syncRoot)
			{
				return items.Remove(item);
			}
		}

		public bool Contains(T item)
		{
			lock (syncRoot)
			{
				return items.Contains(item);
			}
		}

		public System.Collections.Generic.List<T> Snapshot()
		{
			lock (syncRoot)
			{
				return new System.Collections.Generic.List<T>(items);
			}
		}

		public int Count
		{
			get
			{
				lock (syncRoot)
				{
					return items.Count;
				}
			}
		}

		public vsztd<T> Dequeue()
		{
			lock (syncRoot)
			{
				if (items.Count == 0)
				{
					// When the list is empty, returns the wjara.wttyf<T>() result instead of
					// throwing.
					return wjara.wttyf<T>();
				}
				vsztd<T> result = wjara.gherk(items[0]);
				// Removing index 0 shifts every remaining item, so each dequeue costs time
				// proportional to Count.
				items.RemoveAt(0);
				return result;
			}
		}

		public T[] ToArray()
		{
			lock (syncRoot)
			{
				return items.ToArray();
			}
		}

		public System.Collections.Generic.IEnumerator<T> GetEnumerator()
		{
			// Enumerates a fresh copy, which costs one list copy for each foreach.
			return Snapshot().GetEnumerator();
		}

		IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public T this[int index]
		{
			get
			{
				lock (syncRoot)
				{
					// An out-of-range index throws ArgumentOutOfRangeException from List<T>.
					return items[index];
				}
			}
		}

		public void Clear()
		{
			lock (syncRoot)
			{
				items.Clear();
			}
		}
	}
}
