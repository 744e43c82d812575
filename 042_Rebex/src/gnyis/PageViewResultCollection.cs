using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Net;
using Rebex;

namespace gnyis
{
	/// <summary>
	/// Defines a mutable collection of <see cref="Item"/> objects with additional information about its origin in the search folder.
	/// </summary>
	internal class PageViewResultCollection<T> : ICollection<T>
	{
		private readonly List<T> items;
		/// <summary>
		/// Created empty in the constructor and never replaced, so callers fill in the paging
		/// details on this instance.
		/// </summary>
		private readonly EwsPageViewResult pagingInfo;

		/// <summary>
		/// Gets the page view result information.
		/// </summary>
		public EwsPageViewResult PagingInfo
		{
			get { return this.pagingInfo; }
		}

		/// <summary>
		/// Gets the object that can be used to synchronize access to the collection.
		/// </summary>
		public object SyncRoot
		{
			// Returns the inner list, so locking on it also serialises with any code that locks
			// the list directly.
			get { return this.items; }
		}

		/// <summary>
		/// Gets the element at the specified index.
		/// </summary>
		/// <value>
		/// The element at the specified index.
		/// </value>
		/// <exception cref="ArgumentOutOfRangeException">index is not a valid index in the <see cref="ItemCollection"/>.</exception>
		public T this[int index]
		{
			get
			{
				// Checked here so callers get the argument name "index" in the exception.
				if (index < 0 || index >= this.items.Count)
				{
					throw new ArgumentOutOfRangeException("index");
				}

				return this.items[index];
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PageViewResultCollection{Item}"/> class.
		/// </summary>
		public PageViewResultCollection()
		{
			this.items = new List<T>();
			this.pagingInfo = new EwsPageViewResult();
		}

		/// <summary>
		/// Adds an <see cref="Item"/> to the <see cref="ItemCollection"/>.
		/// </summary>
		/// <param name="item">The <see cref="Item"/> to add.</param>
		/// <exception cref="ArgumentNullException"><paramref name="item"/> is <c>null</c>.</exception>
		public void Add(T item)
		{
			// Cast to object so the null check compiles for unconstrained T; for value types it is
			// never true.
			if ((object)item == null)
			{
				throw new ArgumentNullException("item");
			}
			this.items.Add(item);
		}

		/// <summary>
		/// Adds the elements of the specified collection to the end of the collection.
		/// </summary>
		/// <param name="collection">The collection whose elements should be added to the collection. The collection itself cannot be <c>null</c>,
		/// but it can contain elements that are null.
		/// </param>
		/// <exception cref="ArgumentNullException"><paramref name="collection"/> is <c>null</c>.</exception>
		public void AddRange(IEnumerable<T> collection)
		{
			if (collection == null)
			{
				throw new ArgumentNullException("collection");
			}

			foreach (T item in collection)
			{
				// Goes through Add, so one null element throws part way and leaves earlier
				// elements added.
				this.Add(item);
			}
		}

		/// <summary>
		/// Removes all items from the collection.
		/// </summary>
		public void Clear()
		{
			this.items.Clear();
		}

		/// <summary>
		/// Determines whether the collection contains a specific value.
		/// </summary>
		/// <param name="item">The item to locate in the collection.</param>
		/// <returns>
		/// <c>true</c> if item is found in the collection; otherwise, <c>false</c>.
		/// </returns>
		/// <exception cref="ArgumentNullException"><paramref name="item"/> is <c>null</c>.</exception>
		public bool Contains(T item)
		{
			// Null lookups throw instead of returning false, unlike List.Contains.
			if ((object)item == null)
			{
				throw new ArgumentNullException("item");
			}
			return this.items.Contains(item);
		}

		/// <summary>
		/// Copies the elements of the collection to an array, starting at the specified array index.
		/// </summary>
		/// <param name="array">One-dimensional array that is the destination of the elements copied from collection.
		/// The array must have zero-based indexing.</param>
		/// <param name="arrayIndex">The zero-based index in array at which copying begins.</param>
		/// <exception cref="ArgumentException">The collection contains more elements than the array can hold.</exception>
		/// <exception cref="ArgumentNullException">The array is <c>null</c>.</exception>
		/// <exception cref="ArgumentOutOfRangeException">The index is less than zero.</exception>
		/// <remarks>
		/// No more than the number of items in the collection can be copied.
		/// </remarks>
		public void CopyTo(T[] array, int arrayIndex)
		{
			// Bounds and null checks are left to List.CopyTo.
			this.items.CopyTo(array, arrayIndex);
		}

		/// <summary>
		/// Gets the number of <see cref="Item"/> instances contained in the <see cref="ItemCollection"/>.
		/// </summary>
		/// <value>
		/// The number of <see cref="Item"/> instances contained in the <see cref="ItemCollection"/>.
		/// </value>
		public int Count
		{
			get { return this.items.Count; }
		}

		/// <summary>
		/// Gets a value indicating whether the collection is read-only.
		/// </summary>
		/// <value>
		/// <c>true</c> if the collection is read-only; otherwise, <c>false</c>.
		/// </value>
		public bool IsReadOnly
		{
			get { return false; }
		}

		/// <summary>
		/// Removes an <see cref="Item"/> from the <see cref="ItemCollection"/>.
		/// </summary>
		/// <param name="item">The <see cref="Item"/> to remove.</param>
		/// <exception cref="ArgumentNullException"><paramref name="item"/> is <c>null</c>.</exception>
		public bool Remove(T item)
		{
			// Returns false when the item is absent; only the first equal element is removed.
			if ((object)item == null)
			{
				throw new ArgumentNullException("item");
			}
			return this.items.Remove(item);
		}

		/// <summary>
		/// Returns enumerator that iterates through the collection.
		/// </summary>
		/// <returns>IEnumerator interface.</returns>
		public IEnumerator<T> GetEnumerator()
		{
			// The list's enumerator fails if the collection is changed during enumeration.
			return this.items.GetEnumerator();
		}

		/// <summary>
		/// Returns enumerator that iterates through a collection.
		/// </summary>
		/// <returns>An <see cref="System.Collections.IEnumerator"/> object that can be used to iterate through the collection.</returns>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.items.GetEnumerator();
		}
	}
}
