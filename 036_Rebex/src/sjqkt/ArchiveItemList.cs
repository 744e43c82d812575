/*
 * Holds archive items in insertion order together with a dictionary from each item's pflxw name to
 * the item, for lookup by name. The public IList and ICollection mutators all throw
 * NotSupportedException. Content changes only through the internal AddItem, AddItems, RemoveItem
 * and ClearItems, which update the list and the index together. Sort reorders only the list; the
 * name index does not depend on order.
 */
using System.Collections;
using System.Collections.Generic;
using Rebex.IO.Compression;

namespace sjqkt
{
	internal class ArchiveItemList : IList<ArchiveItem>, ICollection<ArchiveItem>, IEnumerable<ArchiveItem>, IEnumerable
	{
		private readonly List<ArchiveItem> items;

		private readonly Dictionary<string, ArchiveItem> itemsByName;

		/// <summary>
		/// Starts false, so the name index begins case-insensitive (OrdinalIgnoreCase).
		/// </summary>
		private bool caseSensitive;

		internal ArchiveItemList()
		{
			items = new List<ArchiveItem>();
			itemsByName = new Dictionary<string, ArchiveItem>(new NameEqualityComparer(caseSensitive));
		}

		internal ArchiveItemList(int capacity)
		{
			items = new List<ArchiveItem>(capacity);
			itemsByName = new Dictionary<string, ArchiveItem>(capacity, new NameEqualityComparer(caseSensitive));
		}

		internal ArchiveItemList(IEnumerable<ArchiveItem> collection)
			: this()
		{
			AddItems(collection);
		}

		internal ArchiveItemList(ArchiveItem item)
			: this(1)
		{
			AddItem(item);
		}

		/// <summary>
		/// Exposes the underlying list itself. Changes made through it don't update the name index.
		/// </summary>
		internal IList<ArchiveItem> InnerList => items;

		internal bool CaseSensitive
		{
			get
			{
				return caseSensitive;
			}
			set
			{
				// Existing keys were hashed under the old comparer, so the rule may change only
				// while the collection is empty.
				if (items.Count > 0)
				{
					throw new global::System.InvalidOperationException("The operation can be performed on empty collection only.");
				}
				caseSensitive = value;
				(itemsByName.Comparer as NameEqualityComparer).SetCaseSensitive(value);
			}
		}

		public int Count => items.Count;

		public bool IsReadOnly => true;

		public void Sort()
		{
			items.Sort(ArchiveItemComparer.Instance);
		}

		/// <summary>
		/// A null comparer falls back to the default type-then-name order.
		/// </summary>
		public void Sort(IComparer<ArchiveItem> comparer)
		{
			if (comparer == null)
			{
				items.Sort(ArchiveItemComparer.Instance);
			}
			else
			{
				items.Sort(comparer);
			}
		}

		public void Sort(global::System.Collections.IComparer comparer)
		{
			if (comparer == null)
			{
				items.Sort(ArchiveItemComparer.Instance);
			}
			else
			{
				items.Sort(new ArchiveItemComparer.NonGenericComparer(comparer));
			}
		}

		int IList<ArchiveItem>.IndexOf(ArchiveItem item)
		{
			return items.IndexOf(item);
		}

		void IList<ArchiveItem>.Insert(int index, ArchiveItem item)
		{
			throw new global::System.NotSupportedException("Collection is read-only.");
		}

		void IList<ArchiveItem>.RemoveAt(int index)
		{
			throw new global::System.NotSupportedException("Collection is read-only.");
		}

		ArchiveItem IList<ArchiveItem>.this[int index]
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

		void ICollection<ArchiveItem>.Add(ArchiveItem item)
		{
			throw new global::System.NotSupportedException("Collection is read-only.");
		}

		void ICollection<ArchiveItem>.Clear()
		{
			throw new global::System.NotSupportedException("Collection is read-only.");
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
			throw new global::System.NotSupportedException("Collection is read-only.");
		}

		IEnumerator<ArchiveItem> IEnumerable<ArchiveItem>.GetEnumerator()
		{
			return items.GetEnumerator();
		}

		global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
		{
			return ((global::System.Collections.IEnumerable)items).GetEnumerator();
		}

		internal ArchiveItem Find(string name)
		{
			ArchiveItem value;
			// Returns null when no item has that name.
			if (itemsByName.TryGetValue(name, out value))
			{
				return value;
			}
			return null;
		}

		private void AddToIndex(ArchiveItem item)
		{
			// When several items share a name, the first one added stays in the index. Later ones
			// are kept in the list, but Find won't return them.
			if (!itemsByName.ContainsKey(item.pflxw))
			{
				itemsByName.Add(item.pflxw, item);
			}
		}

		internal void AddItem(ArchiveItem item)
		{
			items.Add(item);
			AddToIndex(item);
		}

		internal void AddItems(IEnumerable<ArchiveItem> collection)
		{
			// The collection is enumerated twice, once here and once in the loop. A lazily
			// produced sequence must therefore yield the same items both times.
			items.AddRange(collection);
			foreach (ArchiveItem item in collection)
			{
				AddToIndex(item);
			}
		}

		internal void RemoveItem(ArchiveItem item)
		{
			items.Remove(item);
			itemsByName.Remove(item.pflxw);
		}

		internal void ClearItems()
		{
			items.Clear();
			itemsByName.Clear();
		}
	}
}
