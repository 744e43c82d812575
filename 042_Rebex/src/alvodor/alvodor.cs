using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace alvodor
{
#pragma warning disable 1591
	/// <summary>
	/// Represents an item identifier together with its change key, in both the converted and the native form.
	/// </summary>
	class EwsIdentifier
	{
		private readonly string id;
		private readonly string changeKey;

		private readonly string nativeId;
		private readonly string nativeChangeKey;

		/// <summary>
		/// Gets the converted ID.
		/// </summary>
		public string Id
		{
			[DebuggerStepThrough]
			get
			{
				return this.id;
			}
		}

		/// <summary>
		/// Gets the converted change key.
		/// </summary>
		public string ChangeKey
		{
			[DebuggerStepThrough]
			get
			{
				return this.changeKey;
			}
		}

		/// <summary>
		/// Gets the native (Base64) ID.
		/// </summary>
		public string NativeId
		{
			[DebuggerStepThrough]
			get
			{
				return this.nativeId;
			}
		}

		/// <summary>
		/// Gets the native (Base64) change key.
		/// </summary>
		public string NativeChangeKey
		{
			[DebuggerStepThrough]
			get
			{
				return this.nativeChangeKey;
			}
		}

		/// <summary>
		/// The ID is required; the change key may be null. Either value may not be empty or "-".
		/// Invalid Base64 in the native form makes Convert.FromBase64String throw FormatException.
		/// </summary>
		internal EwsIdentifier(string id, string changeKey)
		{
			// parameters check

			if (id == null)
			{
				throw new ArgumentNullException("id");
			}
			if (id.Length == 0)
			{
				throw new ArgumentException("ID cannot be empty.", "id");
			}
			// A bare "-" would pass the marker test below and then trim to nothing.
			if (id.Equals("-", StringComparison.Ordinal))
			{
				throw new ArgumentException("ID does not have a valid value.", "id");
			}

			if (changeKey != null)
			{
				if (changeKey.Length == 0)
				{
					throw new ArgumentException("Change key cannot be empty.", "changeKey");
				}
				if (changeKey.Equals("-", StringComparison.Ordinal))
				{
					throw new ArgumentException("Change key does not have a valid value.", "changeKey");
				}
			}


			// A trailing "-" marks the converted form; anything else is read as native Base64. An
			// ID that is only "-" was rejected above, so it never reaches the trim below as an
			// empty string.
			var tagId = !id.EndsWith("-", StringComparison.Ordinal);
			// With no change key there is nothing to compare, so it takes the ID's form and the
			// mismatch check below cannot fail.
			var tagChangeKey = changeKey != null ? !changeKey.EndsWith("-", StringComparison.Ordinal) : tagId;
			// Both values must be in the same form, because one branch fills the converted fields
			// and derives the native ones, and the other does the reverse.
			if (tagId != tagChangeKey)
			{
				throw new ArgumentException("ID and Change key value mismatched.");
			}
			// tag Id and ChangeKey already checked
			if (tagId)
			{
				// use raw Id and ChangeKey
				this.nativeId = id;
				// Native input is kept as given, so NativeId and NativeChangeKey hold the caller's
				// exact strings.
				this.nativeChangeKey = changeKey;

				// parse Id and ChangeKey
				var rawId = Convert.FromBase64String(id);
				// Stays null when no change key was given.
				byte[] rawChangeKey = null;
				if (changeKey != null)
				{
					rawChangeKey = Convert.FromBase64String(changeKey);
				}

				// The converted ID always ends with "-", which is what later lets this constructor
				// recognise it as converted when it is passed back in.
				this.id = bhyyi.koaov("{0}-", bhyyi.qyrij(rawId, bhyyi.hfaek.mfulv));
				// This line runs only when a change key was given, so changeKey stays null
				// otherwise.
				if (rawChangeKey != null)
				{
					this.changeKey = bhyyi.koaov("{0}-",
						bhyyi.qyrij(rawChangeKey, bhyyi.hfaek.mfulv));
				}
			}
			else
			{
				// use converted Id and ChangeKey
				this.id = id;
				this.changeKey = changeKey;

				// convert Id and ChangeKey
				var raw = bhyyi.tfmow(id.TrimEnd('-'), bhyyi.hfaek.mfulv);
				this.nativeId = Convert.ToBase64String(raw);
				if (changeKey != null)
				{
					var raw2 = bhyyi.tfmow(changeKey.TrimEnd('-'), bhyyi.hfaek.mfulv);
					// When the change key cannot be converted back, NativeChangeKey is left null
					// while ChangeKey keeps the given text.
					if (raw2 != null)
					{
						this.nativeChangeKey = Convert.ToBase64String(raw2);
					}
				}
			}
		}

		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		public override string ToString()
		{
			// Returns the converted form, with its trailing "-".
			return this.id;
		}
	}
#pragma warning restore 1591

	/// <summary>
	/// Represents a collection of paged results.
	/// </summary>
	/// <remarks>
	/// Gets the result of a paging operation from the Microsoft Exchange Web Services server.
	/// </remarks>
	class PagedResultCollection<T> : ICollection<T>
	{
		// private data: items
		private readonly List<T> items;

		// private data: results
		private readonly Rebex.Net.EwsPageViewResult pageResult;

		/// <summary>
		/// Gets the paging result object.
		/// </summary>
		/// <value>The paging result object.</value>
		public Rebex.Net.EwsPageViewResult PageResult
		{
			[DebuggerStepThrough]
			get
			{
				return this.pageResult;
			}
		}

		/// <summary>
		/// Gets the underlying list of items.
		/// </summary>
		public object InnerList
		{
			// Exposes the live backing list typed as object, so changes made through it bypass the
			// null checks in Add.
			[DebuggerStepThrough]
			get
			{
				return this.items;
			}
		}

		/// <summary>
		/// Gets the element at the specified index.
		/// </summary>
		/// <param name="index">Index of the element.</param>
		/// <returns>The element at the specified index.</returns>
		/// <exception cref="System.ArgumentOutOfRangeException">index</exception>
		public T this[int index]
		{
			get
			{
				// Checked here so that the exception names "index" rather than coming from the
				// inner list.
				if (index < 0 || index >= this.items.Count)
				{
					throw new ArgumentOutOfRangeException("index");
				}
				return this.items[index];
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PagedResultCollection{T}"/> class.
		/// </summary>
		public PagedResultCollection()
		{
			this.items = new List<T>();
			// Starts with an empty paging result; this field is readonly, so its contents must be
			// filled in through the object itself.
			this.pageResult = new Rebex.Net.EwsPageViewResult();
		}

		/// <summary>
		/// Adds an element to the collection.
		/// </summary>
		/// <param name="item">The object to add to the collection. It cannot be <c>null</c>.</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="item" /> is <c>null</c>.</exception>
		public void Add(T item)
		{
			// Nulls are refused so that every stored element is non-null, which the Contains and
			// Remove checks rely on.
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}
			this.items.Add(item);
		}

		/// <summary>
		/// Adds the elements of the specified collection to the end of the <see cref="ICollection{T}" />.
		/// </summary>
		/// <param name="collection">The collection whose elements should be added to the end of the <see cref="ICollection{T}" />.
		/// The collection must not be <c>null</c> and or contain <c>null</c> elements.</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="collection" /> is <c>null</c>.</exception>
		public void AddRange(IEnumerable<T> collection)
		{
			if (collection == null)
			{
				throw new ArgumentNullException("collection");
			}

			// Items are added one by one through Add, so a null in the middle throws after the
			// earlier items were already added; there is no rollback.
			foreach (var item in collection)
			{
				this.Add(item);
			}
		}

		/// <summary>
		/// Removes all items from the <see cref="ICollection{T}" />.
		/// </summary>
		public void Clear()
		{
			this.items.Clear();
		}

		/// <summary>
		/// Determines whether the <see cref="ICollection{T}" /> contains a specific value.
		/// </summary>
		/// <param name="item">The object to locate in the <see cref="ICollection{T}" />.
		/// It cannot be <c>null</c>.</param>
		/// <returns>
		/// <c>true</c> if <paramref name="item" /> is found in the <see cref="ICollection{T}" />; otherwise, <c>false</c>.
		/// </returns>
		/// <exception cref="System.ArgumentNullException"><paramref name="item" /> is <c>null</c>.</exception>
		public bool Contains(T item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}
			return this.items.Contains(item);
		}

		/// <summary>
		/// Copies the elements of the <see cref="ICollection{T}" /> to an <see cref="Array" />, starting at a particular <see cref="Array" /> index.
		/// </summary>
		/// <param name="array">The one-dimensional <see cref="Array" /> that is the destination of the elements copied from <see cref="ICollection{T}" />. The <see cref="Array" /> must have zero-based indexing.</param>
		/// <param name="arrayIndex">The zero-based index in <paramref name="array" /> at which copying begins.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="arrayIndex" /> is less than 0.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="array" /> is <c>null</c>.</exception>
		/// <exception cref="ArgumentException">The number of elements in the source <see cref="ICollection{T}" /> is greater than the available space from <paramref name="arrayIndex" /> to the end of the destination <paramref name="array" />.</exception>
		public void CopyTo(T[] array, int arrayIndex)
		{
			// The argument checks are left to List.CopyTo, which throws the exceptions listed
			// above.
			this.items.CopyTo(array, arrayIndex);
		}

		/// <summary>
		/// Gets the number of elements contained in the <see cref="ICollection{T}" />.
		/// </summary>
		/// <value>The number of elements contained in the <see cref="ICollection{T}" />. </value>
		public int Count
		{
			get
			{
				return this.items.Count;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the <see cref="ICollection{T}" /> is read-only.
		/// </summary>
		/// <value>Always false.</value>
		public bool IsReadOnly
		{
			get
			{
				// Editing is allowed because the collection is filled item by item as results come
				// in.
				return false;
			}
		}

		/// <summary>
		/// Removes the first occurrence of a specific object from the <see cref="ICollection{T}" />.
		/// </summary>
		/// <param name="item">The object to remove from the <see cref="ICollection{T}" />.
		/// It cannot be <c>null</c>.</param>
		/// <returns>
		/// <c>true</c> if <paramref name="item" /> was successfully removed from the <see cref="ICollection{T}" />; otherwise, <c>false</c>. This method also returns <c>false</c> if <paramref name="item" /> is not found in the original <see cref="ICollection{T}" />.
		/// </returns>
		/// <exception cref="System.ArgumentNullException"><paramref name="item" /> is <c>null</c>.</exception>
		public bool Remove(T item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}
			return this.items.Remove(item);
		}

		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		/// <returns>
		/// A <see cref="IEnumerator{T}" /> that can be used to iterate through the collection.
		/// </returns>
		public IEnumerator<T> GetEnumerator()
		{
			return this.items.GetEnumerator();
		}

		/// <summary>
		/// Returns an enumerator that iterates through a collection.
		/// </summary>
		/// <returns>An <see cref="T:System.Collections.IEnumerator" /> object that can be used to iterate through the collection.</returns>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.items.GetEnumerator();
		}
	}
}
