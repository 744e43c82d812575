/*
 * Wraps a List<T0> so that adding, removing, searching, counting, indexing and clearing each run
 * under a lock on one private object, letting several threads share the list. Callers that need to
 * walk the items get a copy from alrrd, fzpno or the enumerator and iterate it outside the lock,
 * so later changes never disturb an iteration in progress.
 */
using System.Collections.Generic;
using System.Collections.Concurrent;

#nullable enable

namespace swhhl
{
	internal class hjjaw<T0> : System.Collections.Generic.IEnumerable<T0>
	{
		private readonly List<T0> items;
		private readonly object sync;

		public hjjaw()
		{
			items = new List<T0>();
			sync = new object();
		}

		public void itjof(T0 item)
		{
			lock (sync)
			{
				items.Add(item);
			}
		}

		public void oayez(System.Collections.Generic.IEnumerable<T0> collection)
		{
			lock (sync)
			{
				items.AddRange(collection);
			}
		}

		public bool wecbq(T0 item)
		{
			lock (sync)
			{
				return items.Remove(item);
			}
		}

		public bool pagae(T0 item)
		{
			lock (sync)
			{
				return items.Contains(item);
			}
		}

		public System.Collections.Generic.List<T0> alrrd()
		{
			lock (sync)
			{
				return new System.Collections.Generic.List<T0>(items);
			}
		}

		public int eaxrv
		{
			get
			{
				lock (sync)
				{
					return items.Count;
				}
			}
		}

		/// <summary>
		/// Takes and removes the first item inside one lock, so two threads never receive the same
		/// item. On an empty list it returns smpig.irbua&lt;T0&gt;() rather than throwing.
		/// RemoveAt(0) shifts every later item down by one.
		/// </summary>
		public vmlce<T0> afbqs()
		{
			lock (sync)
			{
				if (items.Count == 0)
					return smpig.irbua<T0>();
				var first = smpig.jbbgp(items[0]);
				items.RemoveAt(0);
				return first;
			}
		}

		public T0[] fzpno()
		{
			lock (sync)
			{
				return items.ToArray();
			}
		}

		public System.Collections.Generic.IEnumerator<T0> GetEnumerator()
		{
			// Enumerates a snapshot copy, so adding or removing items during a foreach does not
			// throw.
			return (System.Collections.Generic.IEnumerator<T0>)alrrd().GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public T0 this[int index]
		{
			get
			{
				lock (sync)
				{
					return items[index];
				}
			}
		}

		public void jbykq()
		{
			lock (sync)
			{
				items.Clear();
			}
		}
	}
}
