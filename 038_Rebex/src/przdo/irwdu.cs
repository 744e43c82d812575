/*
 * Keeps an ordered collection of qdtbd items in a zbjxl list, created with this object as its
 * owner, next to a dictionary keyed by each item's kyaze. The dictionary rejects duplicate keys
 * and answers path lookups before the list is consulted. Add and itgme check the dictionary first,
 * then insert into the list, then record the key. The remove paths drop a key only after the list
 * reports a removal, and Clear empties both. The obsolete ffmtn overloads convert their argument
 * through DetermineItemType, and so do the explicit vksem members that reach them. Converting to
 * pgfiu returns one cached view built over the same list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Rebex;
using Rebex.IO;
using ffmtn = Rebex.IO.FileSystemItem;

namespace przdo
{
	public class irwdu : vksem, ICollection<qdtbd>, IEnumerable<qdtbd>, IEnumerable
	{
		/// <summary>
		/// Holds the order and contents of the collection; itemsByKey mirrors it for key checks, so
		/// the add and remove paths update both.
		/// </summary>
		private readonly zbjxl items;

		[NonSerialized]
		private pgfiu view;

		/// <summary>
		/// Path lookups (the string indexer and pposy) check this map first and fall back to the
		/// list when the key is absent.
		/// </summary>
		[NonSerialized]
		private Dictionary<string, qdtbd> itemsByKey;

		public int Count => items.Count;

		public virtual object jgnds => items.pylsq;

		public qdtbd this[int index] => (qdtbd)items[index];

		public qdtbd this[string path]
		{
			get
			{
				if (itemsByKey.TryGetValue(path, out var value))
				{
					return value;
				}
				return (qdtbd)items[path];
			}
		}

		bool ICollection<qdtbd>.IsReadOnly => items.IsReadOnly;

		public bool mvdqh
		{
			get
			{
				return items.hdkfw;
			}
			set
			{
				items.hdkfw = value;
			}
		}

		public irwdu()
		{
			items = new zbjxl(this);
			itemsByKey = new Dictionary<string, qdtbd>();
		}

		/// <summary>
		/// Validation hook reached through vksem.moqdd; the base version only confirms that the
		/// item is a qdtbd, discards the cast result, and throws otherwise.
		/// </summary>
		protected virtual void iiont(ffmtn item)
		{
			DetermineItemType(item);
		}

		/// <summary>
		/// Casts to qdtbd or throws InvalidOperationException, so the ffmtn-based overloads that
		/// call it reject any other item type before touching the stores.
		/// </summary>
		private qdtbd DetermineItemType(ffmtn item)
		{
			if (item is qdtbd result)
			{
				return result;
			}
			throw new InvalidOperationException("Programmer error. Class derived from LocalDirectory failed to override ValidateItem() but received some other LocalItem implementation than Telrinex.Common.SearchedItem");
		}

		public void Add(qdtbd item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}
			// The key is checked before the list is touched, so a duplicate enters neither store;
			// items.Add runs before itemsByKey.Add, so a throw from the list leaves the dictionary
			// unchanged.
			if (itemsByKey.ContainsKey(item.kyaze))
			{
				throw new ArgumentException(string.Format("Item with key {0} already exists.", item.kyaze));
			}
			items.Add(item);
			itemsByKey.Add(item.kyaze, item);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("This method overload has been deprecated. Use Add(LocalItem) method instead.", false)]
		public virtual void buztf(ffmtn item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}
			Add(DetermineItemType(item));
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This method overload has been deprecated. Use AddRange(IEnumerable<LocalItem>) method instead.", false)]
		[Browsable(false)]
		public void ffxcw(IEnumerable<ffmtn> collection)
		{
			if (collection == null)
			{
				throw new ArgumentNullException("collection");
			}
			foreach (ffmtn current in collection)
			{
				Add(DetermineItemType(current));
			}
		}

		public void vqhpc(IEnumerable<qdtbd> collection)
		{
			if (collection == null)
			{
				throw new ArgumentNullException("collection");
			}
			foreach (qdtbd item in collection)
			{
				Add(item);
			}
		}

		/// <summary>
		/// Applies the same null and duplicate-key rules as Add, but places the item at index
		/// through items.tmmmb.
		/// </summary>
		internal virtual void itgme(int index, qdtbd item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}
			if (itemsByKey.ContainsKey(item.kyaze))
			{
				throw new ArgumentException(string.Format("Item with key {0} already exists.", item.kyaze));
			}
			items.tmmmb(index, item);
			itemsByKey.Add(item.kyaze, item);
		}

		public bool Contains(qdtbd item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}
			// Membership here is decided by the list, not by the key dictionary.
			return items.Contains(item);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("This method overload has been deprecated. Use Contains(LocalItem) method instead.", false)]
		public bool shycl(ffmtn item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}
			return Contains(DetermineItemType(item));
		}

		/// <summary>
		/// True when the path is a known key; otherwise the answer comes from items.guxtx.
		/// </summary>
		public virtual bool pposy(string path)
		{
			if (itemsByKey.ContainsKey(path))
			{
				return true;
			}
			return items.guxtx(path);
		}

		public void CopyTo(qdtbd[] array, int arrayIndex)
		{
			items.CopyTo(array, arrayIndex);
		}

		public bool Remove(qdtbd item)
		{
			// The key is dropped only when the list actually removed the item, so removing an
			// absent item leaves the dictionary alone.
			if (items.Remove(item))
			{
				itemsByKey.Remove(item.kyaze);
				return true;
			}
			return false;
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This method overload has been deprecated. Use Remove(LocalItem) method instead.", false)]
		public virtual bool ktfua(ffmtn item)
		{
			return Remove(DetermineItemType(item));
		}

		public IEnumerator<qdtbd> GetEnumerator()
		{
			return items.Cast<qdtbd>().GetEnumerator();
		}

		public bool agmod(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path", "Null reference not allowed. Empty or root path is allowed.");
			}
			// items.bevvi removes by path and yields the removed item; the result reports whether
			// an item came back, not the bool that bevvi returns.
			if (items.bevvi(path, out var value))
			{
				itemsByKey.Remove(((qdtbd)value).kyaze);
			}
			return value != null;
		}

		public void vhpqy(int index)
		{
			// items.qldgy returns the item it removed at index; a null result means there is no
			// key to drop.
			qdtbd removed = (qdtbd)items.qldgy(index);
			if (removed != null)
			{
				itemsByKey.Remove(removed.kyaze);
			}
		}

		public void Clear()
		{
			items.Clear();
			itemsByKey.Clear();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("This method overload has been deprecated. Use CopyTo(LocalItem[], int) method instead.", false)]
		public void oaysx(ffmtn[] array, int arrayIndex)
		{
			if (array == null)
			{
				throw new ArgumentNullException("array");
			}
			items.CopyTo(array, arrayIndex);
		}

		public long pwwsg()
		{
			return items.kkxen();
		}

		public string[] hctys(Regex pattern)
		{
			if (pattern == null)
			{
				throw new ArgumentNullException("pattern");
			}
			return items.dsvcj(pattern);
		}

		public string[] ekwqi(string pattern, bool option)
		{
			if (pattern == null)
			{
				throw new ArgumentNullException("pattern");
			}
			if (pattern.Length == 0)
			{
				throw new ArgumentException("String is empty.", "pattern");
			}
			// Patterns that contain any character of zbjxl.ipakm are refused here, so hcgia
			// receives only bare names.
			if (pattern.IndexOfAny(zbjxl.ipakm) >= 0)
			{
				throw new ArgumentException("GetFiles() and GetDirectories() cannot return path patterns. Use GetEntries() or GetItems() instead.", "pattern");
			}
			return items.hcgia(pattern, option);
		}

		public string[] kjmmt(string value)
		{
			return items.bjari(value);
		}

		public void gbihl()
		{
			items.avbnj();
		}

		public void udfhq(IComparer comparer)
		{
			items.fvvic(comparer);
		}

		public void umcgw(int index, int count, IComparer comparer)
		{
			items.zdsct(index, count, comparer);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return items.GetEnumerator();
		}

		/// <summary>
		/// These members forward to the virtual public methods, so a derived class that overrides
		/// those methods also changes what callers see through vksem.
		/// </summary>
		void vksem.moqdd(ffmtn item)
		{
			iiont(item);
		}

		void vksem.hubea(ffmtn item)
		{
			buztf(item);
		}

		bool vksem.twiqu(ffmtn item)
		{
			return ktfua(item);
		}

		bool vksem.jrbct(string path)
		{
			return pposy(path);
		}

		public static implicit operator pgfiu(irwdu value)
		{
			if (value == null)
			{
				return null;
			}
			// The view is created on the first conversion and the same instance is returned
			// afterwards; it wraps items itself rather than this wrapper.
			return value.view ?? (value.view = new pgfiu(value.items));
		}

		public static explicit operator irwdu(pgfiu value)
		{
			if (value == null)
			{
				return null;
			}
			// Reverses the implicit conversion by casting value.kvhjh.vsbgx; the cast throws
			// unless that object is an irwdu.
			return (irwdu)value.kvhjh.vsbgx;
		}
	}
}
