using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Rebex.Zip
{
	/// <summary>
	/// Integrity check result.
	/// </summary>
	public class ZipArchiveIntegrityCheckResult
	{
		private System.Collections.Generic.IList<string> failures;
		private System.Collections.Generic.IList<string> warnings;

		internal ZipArchiveIntegrityCheckResult()
		{
			warnings = new System.Collections.Generic.List<string>();
			failures = new System.Collections.Generic.List<string>();
		}

		/// <summary>
		/// Gets a value indicating whether check completed without errors or warnings.
		/// </summary>
		public bool IsSuccess
		{
			get
			{
				return failures.Count == 0 && warnings.Count == 0;
			}
		}

		/// <summary>
		/// Gets the overall status of the archive integrity check.
		/// </summary>
		public Rebex.IO.Compression.ArchiveIntegrityCheckStatus Status
		{
			get
			{
				// Failures take priority, so a result with both failures and warnings reports
				// Failure.
				if (failures.Count > 0)
					return Rebex.IO.Compression.ArchiveIntegrityCheckStatus.Failure;
				else if (warnings.Count > 0)
					return Rebex.IO.Compression.ArchiveIntegrityCheckStatus.Warning;

				return Rebex.IO.Compression.ArchiveIntegrityCheckStatus.Success;
			}
		}

		internal IList<string> Warnings
		{
			get { return this.warnings; }
			private set { this.warnings = value; }
		}

		internal IList<string> Failures
		{
			get { return this.failures; }
			private set { this.failures = value; }
		}

		/// <summary>
		/// Formats a new string that contains status and more detailed information.
		/// </summary>
		/// <returns>Returns a new string that contains status and more detailed information.</returns>
		public override string ToString()
		{
			// Lists warnings before failures, one per line, after the status line.
			if (!IsSuccess)
			{
				return StringUtil.Format(
					"{0}:{1}{2}",
					Status,
					Environment.NewLine,
					string.Join(Environment.NewLine, this.warnings.Concat(this.failures)));
			}

			return Status.ToString();
		}
	}

	/// <summary>
	/// Represents a specialized collection that can contain ZipEntry objects only.
	/// </summary>
	/// <seealso cref="System.Collections.Generic.IEnumerable{T}"/>
	/// <seealso cref="IList{T}"/>
	/// <seealso cref="System.Collections.IEnumerable"/>
	/// <seealso cref="System.Collections.IList"/>
	public class ZipEntryCollection : ArchiveItemCollection, IList<ZipEntry>, ICollection<ZipEntry>, IEnumerable<ZipEntry>, IEnumerable, IList, ICollection
	{
		/// <summary>
		/// Initializes a new <see cref="ZipEntryCollection"/> instance that is empty and has default initial capacity.
		/// </summary>
		protected internal ZipEntryCollection() { }

		/// <summary>
		/// Initializes a new <see cref="ZipEntryCollection"/> instance that is empty and has the specified initial capacity.
		/// </summary>
		/// <param name="capacity">The number of elements that the new collection can initially store.</param>
		protected internal ZipEntryCollection(int capacity) : base(capacity) { }

		/// <summary>
		/// Initializes a new <see cref="ZipEntryCollection"/> instance that contains the specified item.
		/// </summary>
		/// <param name="item">The item to add to the new collection.</param>
		protected internal ZipEntryCollection(ZipEntry item) : base(item) { }

		/// <summary>
		/// Instances are created here so the read-only state is set when built.
		/// </summary>
		internal static ZipEntryCollection Create(bool isReadOnly)
		{
			return new ZipEntryCollection { IsReadOnly = isReadOnly };
		}

		internal static ZipEntryCollection Create(int capacity, bool isReadOnly)
		{
			return new ZipEntryCollection(capacity) { IsReadOnly = isReadOnly };
		}

		/// <summary>
		/// Sorts the elements in the entire <see cref="ZipEntryCollection"/> using the specified comparer.
		/// </summary>
		/// <param name="comparer">The <see cref="IComparer{T}"/> implementation to use when comparing elements, or null to use the default ordering.</param>
		public void Sort(System.Collections.Generic.IComparer<ZipEntry>? comparer)
		{
			// Null selects the default ordering instead of failing.
			if (comparer == null)
			{
				this.SortDefault();
				return;
			}

			this.SortItems(new ItemComparer.Wrapper<ZipEntry>(comparer));
		}

		/// <summary>
		/// Gets the entry with the specified path in the current <see cref="ZipEntryCollection"/>.
		/// </summary>
		/// <value>The <see cref="ZipEntry"/> with the specified path if entry is found; otherwise, null.</value>
		public ZipEntry? this[string? path]
		{
			get
			{
				// Without entries there is no archive to read the path options from, so the lookup
				// returns null.
				if (this.Count == 0)
					return null;

				// The path is normalized with the archive options of the first entry before
				// lookup, so lookups match the form paths are stored in.
				string path2 = PathUtils.FixZipPath(this[0].Header.Directory.Archive.Options, path, false);
				return (ZipEntry)this.InternalGetByPath(path2);
			}
		}

		/// <summary>
		/// Determines the index of a specific element in the current <see cref="ZipEntryCollection"/>.
		/// </summary>
		/// <param name="item">The object to locate in the current <see cref="ZipEntryCollection"/>.</param>
		/// <returns>The index of <paramref name="item" /> if found in the current <see cref="ZipEntryCollection"/>; otherwise, -1.</returns>
		public int IndexOf(ZipEntry item)
		{
			return this.InternalList.IndexOf(item);
		}

		/// <summary>
		/// Gets the element at the specified index.
		/// </summary>
		/// <value>The element at the specified index.</value>
		/// <exception cref="ArgumentOutOfRangeException">Index is less than zero or is greater than Count.</exception>
		public new ZipEntry this[int index]
		{
			get
			{
				return (ZipEntry)this.InternalList[index];
			}
		}

		/// <summary>
		/// Determines whether an element is in the current <see cref="ZipEntryCollection"/>.
		/// </summary>
		/// <param name="item">The object to locate in the current <see cref="ZipEntryCollection"/>.</param>
		/// <returns>true if item is found in the current <see cref="ZipEntryCollection"/>; otherwise, false.</returns>
		public bool Contains(ZipEntry item)
		{
			return this.InternalList.Contains(item);
		}

		/// <summary>
		/// Copies the entire <see cref="ZipEntryCollection"/> to a compatible one-dimensional Array, starting at the specified index of the target array.
		/// </summary>
		/// <param name="array">Destination array.</param>
		/// <param name="arrayIndex">The zero-based index in the destination at which copying begins.</param>
		/// <exception cref="ArgumentNullException">Array is null.</exception>
		/// <exception cref="ArgumentOutOfRangeException">ArrayIndex is less than zero.</exception>
		/// <exception cref="ArgumentException">Array is multidimensional or the number of elements in the current <see cref="ZipEntryCollection"/> is greater than the available space from ArrayIndex to the end of the destination array.</exception>
		public void CopyTo(ZipEntry[] array, int arrayIndex)
		{
			InternalList.CopyTo(array, arrayIndex);
		}

		/// <summary>
		/// Returns an enumerator that iterates through a collection.
		/// </summary>
		/// <returns>An <see cref="IEnumerator{T}"/> object that can be used to iterate through the collection.</returns>
		public new System.Collections.Generic.IEnumerator<ZipEntry> GetEnumerator()
		{
			return CollectionHelper.Cast<ZipEntry>(this).GetEnumerator();
		}

		/// <summary>
		/// Inserts an element into the <see cref="System.Collections.Generic.IList{T}"/> at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index at which item should be inserted.</param>
		/// <param name="item">The object to insert into the list.</param>
		/// <exception cref="System.NotSupportedException">Collection is read-only.</exception>
		void System.Collections.Generic.IList<ZipEntry>.Insert(int index, ZipEntry item)
		{
			// The explicit interface members all throw, so IList<ZipEntry> and
			// ICollection<ZipEntry> callers cannot change the collection through them.
			throw new NotSupportedException("Collection is read-only.");
		}

		/// <summary>
		/// Removes the <see cref="ZipEntryCollection"/> item at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index of the item to remove.</param>
		/// <exception cref="System.NotSupportedException">Collection is read-only.</exception>
		void System.Collections.Generic.IList<ZipEntry>.RemoveAt(int index)
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		/// <summary>
		/// Gets the element at the specified index. Setting is not supported.
		/// </summary>
		/// <value>The element at the specified index.</value>
		/// <exception cref="ArgumentOutOfRangeException">Index is less than zero or is at least as large as Count.</exception>
		/// <exception cref="System.NotSupportedException">Collection is read-only.</exception>
		ZipEntry System.Collections.Generic.IList<ZipEntry>.this[int index]
		{
			get
			{
				return (ZipEntry)this.InternalList[index];
			}
			set
			{
				throw new NotSupportedException("Collection is read-only.");
			}
		}

		/// <summary>
		/// Adds an item to the <see cref="ZipEntryCollection"/>.
		/// </summary>
		/// <param name="item">The object to add to the <see cref="ZipEntryCollection"/>.</param>
		/// <exception cref="System.NotSupportedException">Collection is read-only.</exception>
		void System.Collections.Generic.ICollection<ZipEntry>.Add(ZipEntry item)
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		/// <summary>
		/// Removes all items from the <see cref="ZipEntryCollection"/>.
		/// </summary>
		/// <exception cref="System.NotSupportedException">Collection is read-only.</exception>
		void System.Collections.Generic.ICollection<ZipEntry>.Clear()
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		/// <summary>
		/// Removes the first occurrence of a specific object from the <see cref="ZipEntryCollection"/>.
		/// </summary>
		/// <param name="item">The object to remove from the <see cref="ZipEntryCollection"/>.</param>
		/// <returns>Never returns.</returns>
		/// <exception cref="System.NotSupportedException">Collection is read-only.</exception>
		bool System.Collections.Generic.ICollection<ZipEntry>.Remove(ZipEntry item)
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		/// <summary>
		/// Copies the collection into a new collection with the same read-only state.
		/// </summary>
		/// <returns>Returns the new collection.</returns>
		internal ZipEntryCollection Clone()
		{
			ZipEntryCollection copy = Create(isReadOnly: this.IsReadOnly);
			copy.AddRange(InternalList);
			return copy;
		}
	}
}
