namespace ioqcn
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Represents a collection of items together with the result of the paging operation.
	/// </summary>
	/// <typeparam name="T">Type of items the collection contains.</typeparam>
	/// <threadsafety static="true" instance="false" />
	internal class PagedCollection<T> : System.Collections.Generic.ICollection<T>, System.Collections.Generic.IEnumerable<T>, System.Collections.IEnumerable
	{
		/// <summary>
		/// The backing list is readonly; its contents change but the instance is never swapped.
		/// </summary>
		private readonly List<T> items;

		/// <summary>
		/// Created empty in the constructor and never reassigned, so it is never null.
		/// </summary>
		private readonly Rebex.Net.EwsPageViewResult pageResult;

		/// <summary>
		/// Gets the status of the last paging operation. This property is present only if paging view has been used for retrieving the data.
		/// </summary>
		public Rebex.Net.EwsPageViewResult PageResult => pageResult;

		/// <summary>
		/// Get the collection.
		/// </summary>
		public object SyncRoot =>
			items;

		/// <summary>
		/// Gets the <typeparamref name="T"/> at the specific index.
		/// </summary>
		public T this[int index]
		{
			// Checks the range itself and reports "index"; there is no setter, so items cannot be
			// replaced by index.
			get
			{
				if (index < 0 || index >= items.Count)
					throw new ArgumentOutOfRangeException("index");

				return items[index];
			}
		}

		/// <summary>
		/// Creates a new instance of the collection.
		/// </summary>
		public PagedCollection()
		{
			// Both fields start empty; PageResult is not null even when no paging was done.
			items = new List<T>();
			pageResult = new Rebex.Net.EwsPageViewResult();
		}

		/// <summary>
		/// Adds an item to the collection.
		/// </summary>
		public void Add(T item)
		{
			// Null items are rejected, so enumeration never yields null.
			if (item == null)
				throw new ArgumentNullException("item");

			items.Add(item);
		}

		/// <summary>
		/// Adds a collection of items to the collection.
		/// </summary>
		public void AddRange(IEnumerable<T> collection)
		{
			if (collection == null)
				throw new ArgumentNullException("collection");

			// Items are added one at a time; a null partway leaves the earlier items in place.
			foreach (T item in collection)
				Add(item);
		}

		/// <summary>
		/// Removes all items from the collection.
		/// </summary>
		public void Clear()
		{
			items.Clear();
		}

		/// <summary>
		/// Returns the value specifying whether the collection contains specific item.
		/// </summary>
		public bool Contains(T item)
		{
			// Null throws instead of returning false, unlike List.Contains.
			if (item == null)
				throw new ArgumentNullException("item");

			return items.Contains(item);
		}

		/// <summary>
		/// Copies the collection to an array starting at specified index.
		/// </summary>
		public void CopyTo(T[] array, int arrayIndex)
		{
			// No null check of its own; the list validates the array and index.
			items.CopyTo(array, arrayIndex);
		}

		/// <summary>
		/// Gets the number of elements currently stored in the collection.
		/// </summary>
		public int Count
		{
			get { return items.Count; }
		}

		/// <summary>
		/// Returns the value determining whether the collection is read-only.
		/// </summary>
		public bool IsReadOnly
		{
			get { return false; }
		}

		/// <summary>
		/// Removes an item from the collection.
		/// </summary>
		public bool Remove(T item)
		{
			// Null throws instead of returning false.
			if (item == null)
				throw new ArgumentNullException("item");

			return items.Remove(item);
		}

		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		public IEnumerator<T> GetEnumerator()
		{
			// Changing the collection during enumeration makes the list enumerator throw.
			return items.GetEnumerator();
		}

		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return items.GetEnumerator();
		}
	}
}
