/*
 * Presents a list as read-only: every public mutator throws NotSupportedException, and only the
 * internal AddItem appends. The list-taking constructor stores that list reference itself, so
 * later changes to it show through. Lookups by value compare with the ordinal ignore-case
 * comparer's Equals.
 */
using System.Collections;
using System.Collections.Generic;

namespace sjqkt
{
	internal class ReadOnlyItemList<T> : IList<T>, ICollection<T>, IEnumerable<T>, IEnumerable
	{
		private IList<T> items;

		public ReadOnlyItemList()
		{
			items = new List<T>();
		}

		public ReadOnlyItemList(IList<T> list)
		{
			items = list;
		}

		internal void AddItem(T item)
		{
			items.Add(item);
		}

		public int Count => items.Count;

		public bool IsReadOnly => true;

		public T this[int index]
		{
			get
			{
				return items[index];
			}
			set
			{
				throw new global::System.NotSupportedException("Collection is read-only.");
			}
		}

		/// <summary>
		/// Equality uses the non-generic comparer's ordinal ignore-case Equals: strings match
		/// ignoring case, other element types by their own Equals.
		/// </summary>
		public bool Contains(T item)
		{
			for (int i = 0; i < items.Count; i++)
			{
				if (global::System.StringComparer.OrdinalIgnoreCase.Equals(items[i], item))
				{
					return true;
				}
			}
			return false;
		}

		public void CopyTo(T[] array, int arrayIndex)
		{
			items.CopyTo(array, arrayIndex);
		}

		public IEnumerator<T> GetEnumerator()
		{
			return items.GetEnumerator();
		}

		public int IndexOf(T item)
		{
			// Returns the first match. For example, in ["Data", "data"], IndexOf("DATA") is 0, and
			// -1 means no match.
			for (int i = 0; i < items.Count; i++)
			{
				if (global::System.StringComparer.OrdinalIgnoreCase.Equals(items[i], item))
				{
					return i;
				}
			}
			return -1;
		}

		void IList<T>.Insert(int index, T item)
		{
			throw new global::System.NotSupportedException("Collection is read-only.");
		}

		void IList<T>.RemoveAt(int index)
		{
			throw new global::System.NotSupportedException("Collection is read-only.");
		}

		void ICollection<T>.Add(T item)
		{
			throw new global::System.NotSupportedException("Collection is read-only.");
		}

		void ICollection<T>.Clear()
		{
			throw new global::System.NotSupportedException("Collection is read-only.");
		}

		bool ICollection<T>.Remove(T item)
		{
			throw new global::System.NotSupportedException("Collection is read-only.");
		}

		global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
		{
			return items.GetEnumerator();
		}
	}
}
