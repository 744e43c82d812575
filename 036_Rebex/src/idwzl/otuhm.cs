/*
 * Holds archive items as an ordered list plus a dictionary from each item's tgzmw to the item, for
 * fast lookup. To callers using the IList and ICollection interfaces it is read-only: reads pass
 * to the list, and writes throw NotSupportedException. Internal members add, remove, clear and
 * sort, keeping list and index together. Sorting reorders only the list. The index uses an ewety
 * comparer, so keys match ignoring case unless letpl is switched while the collection is empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using in0bPobtc;
using qkzd0tRIo;
using Rebex.IO.Compression;

namespace idwzl
{
	internal class otuhm : IList<ArchiveItem>, ICollection<ArchiveItem>, IEnumerable<ArchiveItem>, IEnumerable
	{
		private readonly List<ArchiveItem> items;

		private readonly Dictionary<string, ArchiveItem> itemsByPath;

		private bool caseSensitive;

		internal IList<ArchiveItem> hsmxm => items;

		internal bool letpl
		{
			get
			{
				return caseSensitive;
			}
			set
			{
				// The dictionary's existing keys were hashed under the old rule, so the case rule
				// may change only while nothing is stored.
				if (items.Count > 0)
				{
					throw new InvalidOperationException("The operation can be performed on empty collection only.");
				}
				// The cast holds because every constructor builds the dictionary with an ewety
				// comparer.
				caseSensitive = value;
				((ewety)itemsByPath.Comparer).advlc(value);
			}
		}

		public int Count => items.Count;

		public bool IsReadOnly => true;

		internal otuhm()
		{
			items = new List<ArchiveItem>();
			// caseSensitive is still false here, so a new collection starts with case-insensitive
			// keys.
			itemsByPath = new Dictionary<string, ArchiveItem>(new ewety(caseSensitive));
		}

		internal otuhm(int capacity)
		{
			items = new List<ArchiveItem>(capacity);
			itemsByPath = new Dictionary<string, ArchiveItem>(capacity, new ewety(caseSensitive));
		}

		internal otuhm(IEnumerable<ArchiveItem> collection)
			: this()
		{
			sbhvt(collection);
		}

		internal otuhm(ArchiveItem item)
			: this(1)
		{
			wpcsp(item);
		}

		public void yxnxt()
		{
			items.Sort(qpkut.rjwgb);
		}

		public void kvqzc(IComparer<ArchiveItem> comparer)
		{
			if (comparer == null)
			{
				items.Sort(qpkut.rjwgb);
			}
			else
			{
				items.Sort(comparer);
			}
		}

		public void hklsm(IComparer comparer)
		{
			if (comparer == null)
			{
				items.Sort(qpkut.rjwgb);
			}
			else
			{
				items.Sort(new qpkut.hnckw(comparer));
			}
		}

		int IList<ArchiveItem>.IndexOf(ArchiveItem item)
		{
			return items.IndexOf(item);
		}

		void IList<ArchiveItem>.Insert(int index, ArchiveItem item)
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		void IList<ArchiveItem>.RemoveAt(int index)
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		ArchiveItem IList<ArchiveItem>.this[int index]
		{
			get
			{
				return items[index];
			}
			set
			{
				throw new NotSupportedException("Collection is read-only.");
			}
		}

		void ICollection<ArchiveItem>.Add(ArchiveItem item)
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		void ICollection<ArchiveItem>.Clear()
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		bool ICollection<ArchiveItem>.Contains(ArchiveItem item)
		{
			return items.Contains(item);
		}

		void ICollection<ArchiveItem>.CopyTo(ArchiveItem[] array, int arrayIndex)
		{
			items.CopyTo(array, arrayIndex);
		}

		bool ICollection<ArchiveItem>.Remove(ArchiveItem item)
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		IEnumerator<ArchiveItem> IEnumerable<ArchiveItem>.GetEnumerator()
		{
			return items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return ((IEnumerable)items).GetEnumerator();
		}

		/// <summary>
		/// Returns null when no item is indexed under path, using the current case rule.
		/// </summary>
		internal ArchiveItem gucls(string path)
		{
			if (itemsByPath.TryGetValue(path, out var value))
			{
				return value;
			}
			return null;
		}

		private void AddToIndex(ArchiveItem item)
		{
			// If two items share a key, the list keeps both but the index keeps the first one
			// added.
			if (!itemsByPath.ContainsKey(item.tgzmw))
			{
				itemsByPath.Add(item.tgzmw, item);
			}
		}

		internal void wpcsp(ArchiveItem item)
		{
			items.Add(item);
			AddToIndex(item);
		}

		/// <summary>
		/// The collection is enumerated twice, once by AddRange and once to build the index.
		/// </summary>
		internal void sbhvt(IEnumerable<ArchiveItem> collection)
		{
			items.AddRange(collection);
			foreach (ArchiveItem item in collection)
			{
				AddToIndex(item);
			}
		}

		/// <summary>
		/// The key is removed from the index even if the indexed entry for that key is a different
		/// item with the same key.
		/// </summary>
		internal void uhedv(ArchiveItem item)
		{
			items.Remove(item);
			itemsByPath.Remove(item.tgzmw);
		}

		internal void bphua()
		{
			items.Clear();
			itemsByPath.Clear();
		}
	}
}
