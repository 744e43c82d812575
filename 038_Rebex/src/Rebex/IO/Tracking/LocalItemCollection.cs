using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace Rebex.IO.Tracking
{
	/// <summary>
	/// Represents a collection of LocalItems.
	/// </summary>
	public class LocalItemCollection : ILocalInfoCollection, ICollection<LocalItem>
	{
		/// <summary>
		/// Created lazily by the implicit conversion and cached, so repeated conversions share one
		/// wrapper over the same engine.
		/// </summary>
		[NonSerialized]
		private CompatibleArrayList hashTable;
		[NonSerialized]
		private Dictionary<string, LocalItem> dInsensitiveTable;
		/// <summary>
		/// The engine holds the ordered list, and the dictionary indexes items by exact
		/// AbsolutePath. Every add and remove must update both to keep them in step.
		/// </summary>
		private readonly LocalInfoListEngine ListEngine;

		#region Container

		/// <summary>
		/// Initializes a new instance of the LocalItemCollection class.
		/// </summary>
		public LocalItemCollection()
		{
			ListEngine = new LocalInfoListEngine(this);
			// The dictionary uses the default ordinal, case-sensitive comparer despite its name.
			// Case-insensitive matches fall through to the engine.
			dInsensitiveTable = new Dictionary<string, LocalItem>();
		}

		/// <summary>
		/// Determines whether the passed value is an instance of LocalItem.
		/// </summary>
		protected virtual void ValidateItem(LocalInfo item)
		{
			Cast(item);
		}

		/// <summary>
		/// Validates LocalInfo instance and returns type-cast `LocalItem` result.
		/// </summary>
		private LocalItem Cast(LocalInfo item)
		{
			// validate
			if (item is LocalItem)
				return (LocalItem)item;
			throw new InvalidOperationException("Only instances of LocalItem can be added to this collection.");
		}

		/// <summary>
		/// Adds the specified item to this <see cref="LocalItemCollection"/>.
		/// </summary>
		/// <param name="item">The object to add.</param>
		/// <exception cref="ArgumentException">Item already exists in this collection.</exception>
		/// <exception cref="ArgumentNullException">item is <b>null</b></exception>
		public void Add(LocalItem item)
		{
			// validate
			if (item == null) throw new ArgumentNullException("item");
			// Duplicates are detected only by exact AbsolutePath. The check runs before the engine
			// add, so a rejected item leaves both stores unchanged.
			if (dInsensitiveTable.ContainsKey(item.AbsolutePath))
				throw new ArgumentException(Rebex.StringUtil.Format("Collection already contains item '{0}'.", item.AbsolutePath));

			// add
			ListEngine.Add(item);
			// Added after the engine, so if the engine throws (for example when read-only), the
			// dictionary is never changed.
			dInsensitiveTable.Add(item.AbsolutePath, item);
		}

		/// <summary>
		/// Adds the specified item to the collection.
		/// </summary>
		/// <param name="item">LocalInfo represents a file or a directory.</param>
		/// <exception cref="InvalidOperationException">Item is not LocalItem.</exception>
		/// <exception cref="ArgumentException">Item already exists in this collection.</exception>
		/// <exception cref="ArgumentNullException">item is <b>null</b></exception>
		[Obsolete("This method overload has been deprecated. Use Add(LocalItem) method instead.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public virtual void Add(LocalInfo item)
		{
			// validate
			if (item == null) throw new ArgumentNullException("item");

			// add
			this.Add(Cast(item));
		}

		/// <summary>
		/// Adds the items from the specified collection to this collection.
		/// </summary>
		/// <param name="collection">Collection of items.</param>
		/// <exception cref="InvalidOperationException">One of the items is not LocalItem.</exception>
		/// <exception cref="ArgumentException">One of the items already exists in this collection.</exception>
		/// <exception cref="ArgumentNullException">item is <b>null</b></exception>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This method overload has been deprecated. Use AddRange(IEnumerable<LocalItem>) method instead.")]
		public void AddRange(IEnumerable<LocalInfo> collection)
		{
			// validate
			if (collection == null) throw new ArgumentNullException("collection");

			// add
			foreach (LocalInfo info in collection)
				this.Add(Cast(info));
		}

		/// <summary>
		/// Adds the items from the specified collection to this collection.
		/// </summary>
		/// <param name="collection">Collection of items.</param>
		/// <exception cref="ArgumentException">One of the items already exists in this collection.</exception>
		/// <exception cref="ArgumentNullException">item is <b>null</b></exception>
		public void AddRange(IEnumerable<LocalItem> collection)
		{
			// validate
			if (collection == null) throw new ArgumentNullException("collection");

			// add
			foreach (LocalItem info in collection)
				this.Add(info);
		}

		/// <summary>
		/// Inserts the specified item into the collection at the specified position.
		/// </summary>
		/// <param name="index">Position of insert.</param>
		/// <param name="item">Item to be inserted.</param>
		/// <exception cref="ArgumentException">Item already exists in this collection.</exception>
		/// <exception cref="ArgumentNullException">item is <b>null</b></exception>
		internal virtual void Insert(int index, LocalItem item)
		{
			// validate
			if (item == null) throw new ArgumentNullException("item");
			if (dInsensitiveTable.ContainsKey(item.AbsolutePath))
				throw new ArgumentException(Rebex.StringUtil.Format("Collection already contains item '{0}'.", item.AbsolutePath));

			// add
			ListEngine.Insert(index, item);
			// Added after the engine insert, for the same reason as in Add.
			dInsensitiveTable.Add(item.AbsolutePath, item);
		}

		/// <summary>
		/// Determines whether the specified item is the member of this collection.
		/// </summary>
		/// <param name="item"></param>
		/// <returns>True if the item is member.</returns>
		/// <exception cref="ArgumentNullException">item is <b>null</b></exception>
		public bool Contains(LocalItem item)
		{
			// validate
			if (item == null) throw new ArgumentNullException("item");

			// contains
			return ListEngine.Contains(item);
		}

		/// <summary>
		/// Determines whether the specified item is the member of this collection.
		/// </summary>
		/// <param name="item"></param>
		/// <returns>True if the item is member.</returns>
		/// <exception cref="ArgumentNullException">item is <b>null</b></exception>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This method overload has been deprecated. Use Contains(LocalItem) method instead.")]
		public bool Contains(LocalInfo item)
		{
			// validate
			if (item == null) throw new ArgumentNullException("item");

			// contains
			return this.Contains(Cast(item));
		}

		/// <summary>
		/// Determines whether the specified item is the member of this collection.
		/// </summary>
		/// <param name="path">Path of item</param>
		/// <returns>True if the item is member.</returns>
		/// <exception cref="ArgumentNullException">item is <b>null</b></exception>
		public virtual bool Contains(string path)
		{
			// The fast exact-key lookup comes first. The engine is then consulted for paths that
			// differ only in form or case.
			if (dInsensitiveTable.ContainsKey(path))
				return true;
			return ListEngine.ContainsPath(path);
		}

		/// <summary>
		/// Copies this collection to an ordinary array.
		/// </summary>
		/// <param name="array">Target array.</param>
		/// <param name="arrayIndex">Start index.</param>
		public void CopyTo(LocalItem[] array, int arrayIndex)
		{
			// Array covariance lets the LocalItem array be passed as LocalInfo. Storing a
			// non-LocalItem into it would throw ArrayTypeMismatchException.
			LocalInfo[] target = array;
			ListEngine.CopyTo(target, arrayIndex);
		}

		bool ICollection<LocalItem>.IsReadOnly => ListEngine.IsReadOnly;

		/// <summary>
		/// Removes the specified item from the collection.
		/// </summary>
		/// <param name="item">Item to be removed.</param>
		/// <returns>True on success.</returns>
		public bool Remove(LocalItem item)
		{
			// The dictionary entry is dropped only when the engine actually removed the item.
			if (ListEngine.Remove(item))
			{
				dInsensitiveTable.Remove(item.AbsolutePath);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Removes the specified item from the collection.
		/// </summary>
		/// <param name="item">Item to be removed.</param>
		/// <returns>True on success.</returns>
		/// <exception cref="InvalidOperationException">Item is not LocalItem.</exception>
		[Obsolete("This method overload has been deprecated. Use Remove(LocalItem) method instead.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public virtual bool Remove(LocalInfo item)
		{
			// remove
			return this.Remove(Cast(item));
		}

		/// <summary>
		/// Returns an Iterator which enables one-way traversing through this collection.
		/// </summary>
		/// <returns>Enumerator</returns>
		public IEnumerator<LocalItem> GetEnumerator()
		{
			return System.Linq.Enumerable.Cast<LocalItem>(ListEngine).GetEnumerator();
		}

		#endregion

		#region Index, Clear, Sort, Remove

		/// <summary>
		/// <b>Read-only</b> Returns LocalItem value on specified index.
		/// </summary>
		public LocalItem this[int index] => (LocalItem)ListEngine[index];

		/// <summary>
		/// <b>Read-only</b> Returns LocalItem value with specified path or <b>null</b> if it doesn't exists.
		/// </summary>
		public LocalItem this[string path]
		{
			// An exact key is tried first. Otherwise the engine is searched for an equivalent
			// path, which may return null.
			get
			{
				// test
				if (dInsensitiveTable.TryGetValue(path, out LocalItem item))
					return item;

				// can be equivalent paths due to case-insensitive comparation
				return (LocalItem)ListEngine[path];
			}
		}

		/// <summary>
		/// Returns the <see cref="T:System.Object" /> to synchronize access to the collection.
		/// </summary>
		public virtual object SyncRoot => ListEngine.InnerList;

		/// <summary>
		/// Gets the number of elements actually contained in the collection.
		/// </summary>
		public int Count => ListEngine.Count;

		/// <summary>
		/// Gets or sets whether this collection has read-only access.
		/// </summary>
		public bool IsReadOnly
		{
			get => ListEngine.ReadOnly;
			set => ListEngine.ReadOnly = value;
		}

		/// <summary>
		/// Removes the specified item from the collection.
		/// </summary>
		/// <param name="path">Path of the item to be removed.</param>
		/// <returns>True on success.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="path"/> is <b>null</b>.</exception>
		public bool RemoveAt(string path)
		{
			if (path == null) throw new ArgumentNullException("path", "Path cannot be null.");

			// The engine resolves equivalent paths, so the removed item's own AbsolutePath, not
			// the argument, is the dictionary key.
			if (ListEngine.RemoveAt(path, out LocalInfo item))
				dInsensitiveTable.Remove(((LocalItem)item).AbsolutePath);
			return (item != null);
		}

		/// <summary>
		/// Removes an item from the specified position.
		/// </summary>
		/// <param name="index"></param>
		public void RemoveAt(int index)
		{
			// Only a non-null removed item has a dictionary entry to clear.
			LocalItem item = (LocalItem)ListEngine.RemoveAt(index);
			if (item != null)
				dInsensitiveTable.Remove(item.AbsolutePath);
		}

		/// <summary>
		/// Removes all items from this collection.
		/// </summary>
		public void Clear()
		{
			// Both stores are cleared to keep them in step.
			ListEngine.Clear();
			dInsensitiveTable.Clear();
		}

		/// <summary>
		/// Copies the collection to the specified combatible (zero-based) array starting in specified index.
		/// </summary>
		/// <param name="array">Target array.</param>
		/// <param name="index">Start index.</param>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This method overload has been deprecated. Use CopyTo(LocalItem[], int) method instead.")]
		public void CopyTo(LocalInfo[] array, int index)
		{
			// validate array for null
			if (array == null)
				throw new ArgumentNullException("array");

			ListEngine.CopyTo(array, index);
		}

		/// <summary>
		/// Returns total size in bytes of all items in collection supporting ContentLength.
		/// </summary>
		/// <returns>Total size in bytes</returns>
		public long TotalContentLength() => ListEngine.TotalContentLength();

		/// <summary>
		/// Returns an array of paths limited by the specified regular expression.
		/// </summary>
		/// <param name="regExp">Regular expression that filters the path list.</param>
		/// <returns>Array of paths that match the specified regular expression.</returns>
		/// <exception cref="ArgumentNullException">The value of 'regExp' cannot be <b>null</b>.</exception>
		public string[] GetPaths(Regex regExp)
		{
			if (regExp == null)
				throw new ArgumentNullException("regExp");

			return ListEngine.GetPaths(regExp);
		}

		/// <summary>
		/// Returns an array of paths limited to pattern.
		/// </summary>
		/// <param name="searchPattern">Mask that defines the set of strings to return.</param>
		/// <param name="recursive">True for recursive searching.</param>
		/// <returns>Array of paths that match the specified pattern.</returns>
		/// <exception cref="ArgumentNullException">The value of 'searchPattern' cannot be <b>null</b>.</exception>
		/// <exception cref="ArgumentException">The pattern is empty or contains illegal characters.</exception>
		public string[] GetPaths(string searchPattern, bool recursive)
		{
			if (searchPattern == null)
				throw new ArgumentNullException("searchPattern");
			if (searchPattern.Length == 0)
				throw new ArgumentException("String cannot have zero length.", "searchPattern");
			// Masks containing the engine's ignored characters are rejected before matching.
			if (searchPattern.IndexOfAny(LocalInfoListEngine.MaskMatchIgnoreChars) >= 0)
				throw new ArgumentException("Illegal characters in mask.", "searchPattern");

			return ListEngine.GetPaths(searchPattern, recursive);
		}

		/// <summary>
		/// Returns an array of paths for the specified value.
		/// </summary>
		/// <param name="searchPattern">The value that defines the set of strings to return.</param>
		/// <returns>Array of paths.</returns>
		public string[] GetPaths(string searchPattern) => ListEngine.GetPaths(searchPattern);

		/// <summary>
		/// Sorts the elements of the entire collection using the default comparison.
		/// </summary>
		public void Sort() => ListEngine.Sort();

		/// <summary>
		/// Sorts the elements of the entire collection using the specified comparison.
		/// </summary>
		/// <param name="comparer">Item comparer.</param>
		public void Sort(IComparer comparer) => ListEngine.Sort(comparer);

		/// <summary>
		/// Sorts the elements in a range of elements in collection using the specified comparison.
		/// </summary>
		/// <param name="index">Start index.</param>
		/// <param name="count">Number of items to sort.</param>
		/// <param name="comparer">Item comparer.</param>
		public void Sort(int index, int count, IComparer comparer) => ListEngine.Sort(index, count, comparer);

		#endregion

		#region Internal interface

		/// <exclude />
		IEnumerator IEnumerable.GetEnumerator() => ListEngine.GetEnumerator();

		/// <exclude />
		void ILocalInfoCollection.ValidateItem(LocalInfo value) => ValidateItem(value);
		/// <summary>
		/// The engine calls back through these members, so the checks and dictionary upkeep of the
		/// public methods apply to its operations too.
		/// </summary>
		void ILocalInfoCollection.AddItem(LocalInfo value) => Add(value);
		bool ILocalInfoCollection.RemoveItem(LocalInfo value) => Remove(value);
		bool ILocalInfoCollection.ContainsPath(string path) => Contains(path);

		#endregion

		#region Miscellaneous

		/// <summary>
		/// Casts this collection to <see cref="CompatibleArrayList"/>.
		/// </summary>
		public static implicit operator CompatibleArrayList(LocalItemCollection value)
		{
			// A null collection converts to null. Otherwise the same cached wrapper is returned
			// every time.
			if (value == null)
				return null;
			else
				return value.hashTable ?? (value.hashTable = new CompatibleArrayList(value.ListEngine));
		}

		/// <summary>
		/// Casts <see cref="CompatibleArrayList"/> to <see cref="LocalItemCollection"/>.
		/// </summary>
		public static explicit operator LocalItemCollection(CompatibleArrayList value)
		{
			// The reverse conversion returns the engine's owner. It throws InvalidCastException
			// when the owner is not a LocalItemCollection.
			if (value == null)
				return null;
			else
				return (LocalItemCollection)value.Engine.Owner;
		}
		#endregion
	}

}
