/*
 * Exposes a list for reading while every public IList mutation throws NotSupportedException; only
 * AddInternal, visible inside the assembly, can grow it. Contains and IndexOf compare through the
 * ordinal case-insensitive string comparer, so for strings "A.txt" and "a.TXT" count as the same
 * item.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Rebex.IO.Compression
{
	internal class ReadOnlyCollection<T> : IList<T>
	{
		IList<T> _collection;
		public ReadOnlyCollection()
		{
			_collection = new List<T>();
		}

		/// <summary>
		/// Wraps the given list without copying it, so later changes to that list show through this
		/// view.
		/// </summary>
		public ReadOnlyCollection(IList<T> collection)
		{
			_collection = collection;
		}

		internal void AddInternal(T item)
		{
			_collection.Add(item);
		}

		#region IList<string> Members

		public int Count
		{
			get { return _collection.Count; }
		}

		public bool IsReadOnly
		{
			get { return true;  }
		}

		public T this[int index]
		{
			get { return _collection[index]; }
			// Assigning through the indexer is refused just like the explicit mutators below.
			set { throw new NotSupportedException ("Collection is read-only.");  }
		}

		public bool Contains(T item)
		{
			for (int i = 0; i < _collection.Count; i++)
			{
				// Matching is ordinal and ignores case for strings; other types match by their own
				// Equals through the nongeneric comparer.
				if (System.StringComparer.OrdinalIgnoreCase.Equals(_collection[i], item))
					return true;
			}
			return false;
		}

		public void CopyTo(T[] array, int arrayIndex)
		{
			_collection.CopyTo(array, arrayIndex);
		}

		public IEnumerator<T> GetEnumerator()
		{
			return _collection.GetEnumerator();
		}

		public int IndexOf(T item)
		{
			for (int i = 0; i < _collection.Count; i++)
			{
				// Scans in list order, so among case-insensitive duplicates the earliest index is
				// returned; -1 means no match.
				if(System.StringComparer.OrdinalIgnoreCase.Equals (_collection[i], item))
					return i;
			}
			return -1;
		}

		void IList<T>.Insert(int index, T item)
		{
			throw new NotSupportedException ("Collection is read-only."); 
		}

		void IList<T>.RemoveAt(int index)
		{
			throw new NotSupportedException("Collection is read-only."); 
		}

		void ICollection<T>.Add(T item)
		{
			throw new NotSupportedException("Collection is read-only."); 
		}

		void ICollection<T>.Clear()
		{
			throw new NotSupportedException("Collection is read-only."); 
		}

		bool ICollection<T>.Remove(T item)
		{
			throw new NotSupportedException("Collection is read-only."); 
		}

		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _collection.GetEnumerator();
		}

		#endregion
	}
}
