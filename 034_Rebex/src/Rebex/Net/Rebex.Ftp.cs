using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Rebex.IO;

namespace Rebex.Net
{
	///<summary><para>Contains a list of items returned from FTP server as a response to the directory listing command.</para></summary>
	[Serializable]
	public class FtpList : FileSystemItemCollection, ICollection, ICollection<FtpItem>, IEnumerable<FtpItem>, IEnumerable
	{
		#region supplementary public API

		///<summary><para>Clones the collection by creating a copy of it, which is not accessible for modifications from any outside objects (except if the objects are of some mutable type).</para></summary>		
		public FtpItemCollection Clone()
		{
			FtpItemCollection collectionClone = new FtpItemCollection();
			// UsePath is copied so the clone is set up the same way as this list before any items
			// are added.
			collectionClone.UsePath = this.UsePath;

			// add all listing items to new collection
			foreach (FtpItem item in this) {
				// The same item instances are added, not copies, so changes to a mutable item show
				// in both collections.
				collectionClone.Add(item);
			}

			return collectionClone;
		}

		///<summary><para>Returns an enumerator that can iterate through the collection.</para></summary>
		///<returns>An enumerator that can be used to iterate through the collection.</returns>
		public new IEnumerator<FtpItem> GetEnumerator()
		{
			// The explicit IEnumerable cast makes the enumeration use the non-generic interface,
			// so it does not call back into this method.
			return CollectionHelper.Cast<FtpItem>((IEnumerable)this).GetEnumerator();
		}

		///<summary><para>Returns an enumerator that can iterate through a range of elements in the collection.</para></summary>
		///<param name="index"><para>The zero-based index specifying the beginning of a range in which the enumerator should iterate.</para></param>
		///<param name="count"><para>The total number of elements to include in the range returned.</para></param>
		///<returns><para>An enumerator that can be used to iterate a range of items in the collection.</para></returns>
		[Obsolete("GetEnumerator(index, count) is deprecated.")]
		public IEnumerator GetEnumerator(int index, int count)
		{
			// temporarily convert to ArrayList to use GetEnumerator because we need to have the same return type as ArrayList (deprecated mechanism)
			ArrayList tmpCollection = new ArrayList((ICollection)this);
			// The enumerator runs over an ArrayList snapshot, so later changes to this list are
			// not seen, and ArrayList checks the index and count range.
			return tmpCollection.GetEnumerator(index, count);
		}

		///<summary><para>Adds the items of the specified collection to the end of this collection.</para></summary>
		///<param name="collection"><para>The items to add.</para></param>
		public void AddRange(IEnumerable<FtpItem> collection)
		{
			if (collection == null)
				throw new ArgumentNullException("collection");
			base.AddRange(((IEnumerable)collection).Cast<FileSystemItem>());
		}

		///<summary><para>Adds an item to the end of the collection.</para></summary>
		///<param name="item"><para>The item to add.</para></param>
		public void Add(FtpItem item)
		{
			if (item == null)
				throw new ArgumentNullException("item");
			base.Add((FileSystemItem)item);
		}

		///<summary><para>Removes the specified item from the collection.</para></summary>
		///<param name="item"><para>The item to remove.</para></param>
		public void Remove(FtpItem item)
		{
			if (item == null)
				throw new ArgumentNullException("item");
			// A missing item is an error for this public overload, while the ICollection<FtpItem>
			// version below returns false as that interface requires.
			if (!base.Remove((FileSystemItem)item))
				throw new ArgumentException("Collection does not contain the item.");
		}

		///<summary><para>Removes the item at the specified index.</para></summary>
		///<param name="index"><para>The zero-based index of the item to remove.</para></param>
		[Obsolete("Remove method is deprecated. Please use the RemoveAt method instead.")]
		public void Remove(int index)
		{
			// Range checking is left to the base RemoveAt.
			base.RemoveAt(index);
		}

		bool ICollection<FtpItem>.Remove(FtpItem item)
		{
			// No null check here; a null item is passed on to the base Remove as is.
			return base.Remove((FileSystemItem)item);
		}

		///<summary><para>Removes the item with the specified path from the collection.</para></summary>
		///<param name="path"><para>The path of the item to remove.</para></param>
		public void Remove(string path)
		{
			if (path == null)
				throw new ArgumentNullException("path");
			// An empty path gets its own ArgumentException rather than the "does not contain" one.
			if (path == string.Empty)
				throw new ArgumentException("Path cannot be empty.", "path");
			if (!base.Remove(path))
				throw new ArgumentException("Collection does not contain the item.", "path");
		}

		///<summary><para>Gets the item at the specified index.</para></summary>
		public new FtpItem this[int index]
		{
			// The cast throws InvalidCastException if the collection ever holds an item that is
			// not an FtpItem; CheckItem is what keeps such items out.
			get { return (FtpItem)base[index]; }
		}

		///<summary><para>Gets the item with the specified path.</para></summary>
		public new FtpItem this[string path]
		{
			get { return (FtpItem)base[path]; }
		}

		bool ICollection<FtpItem>.IsReadOnly
		{
			// Always false, so the collection is modifiable through ICollection<FtpItem>.
			get { return false; }
		}

		///<summary><para>Copies the items of the collection to an array, starting at the specified index.</para></summary>
		public void CopyTo(Array array, int index)
		{
			// The copy runs under SyncRoot so the snapshot is taken in one piece even though
			// IsSynchronized reports false.
			lock (SyncRoot)
			{
				FileSystemItem[] items = new FileSystemItem[base.Count];
				base.CopyTo(items, 0);
				// Copying through a FileSystemItem buffer lets Array.CopyTo check each element
				// against the target array's type, so an incompatible array type throws here.
				items.CopyTo(array, index);
			}
		}

		///<summary><para>Copies the items of the collection to an array, starting at the specified index.</para></summary>
		public void CopyTo(FtpItem[] array, int index)
		{
			CopyTo((Array)array, index);
		}

		///<summary><para>Determines whether the collection contains the specified item.</para></summary>
		public bool Contains(FtpItem item)
		{
			if (item == null)
				throw new ArgumentNullException("item");
			return base.Contains((FileSystemItem)item);
		}

		///<summary><para>Gets a value indicating whether access to the collection is synchronized.</para></summary>
		public bool IsSynchronized
		{
			// Callers that enumerate from several threads must lock SyncRoot themselves; only
			// CopyTo takes the lock.
			get { return false; }
		}

		#endregion

		#region constructors

		///<summary><para>Initializes a new instance of the <see cref="FtpList"/> class.</para></summary>
		///<remarks><para>This collection cannot be modified by adding any directory entries that are not of FTP specific type. The collection only accepts <see cref="FtpItem"/> instances.</para></remarks>
		[Obsolete("FtpList is deprecated. Use FtpItemCollection instead.")]
		public FtpList() { }

		internal FtpList(object semaphore) { }

		///<summary><para>Initializes a new instance of the <see cref="FtpList"/> class.</para></summary>
		///<param name="rawList"><para>The raw list string returned from FTP server as a response to the directory listing command.</para></param>
		[Obsolete("FtpList is deprecated. Use FtpItemCollection instead.")]
		public FtpList(string[] rawList)
			: this(rawList, FtpListingType.List, null) { }

		///<summary><para>Initializes a new instance of the <see cref="FtpList"/> class.</para></summary>
		///<param name="rawList"><para>The raw list string returned from FTP server as a response to the directory listing command.</para></param>
		///<param name="listingType"><para>Type of listing to be parsed.</para></param>
		[Obsolete("FtpList is deprecated. Use FtpItemCollection instead.")]
		public FtpList(string[] rawList, FtpListingType listingType)
			: this(rawList, listingType, null) { }

		// internal implementation of the constructor with list type
		internal FtpList(string[] rawList, FtpListingType listingType, object semaphore)
		{
			// An empty array is accepted and gives an empty list; only a null array is rejected.
			if (rawList == null)
				throw new ArgumentNullException("rawList");

			// create parser over this implementation
			FtpItemParser parser = new FtpItemParser(this, listingType);

			// try parsing all lines one after another
			for (int i = 0; i < rawList.Length; i++) {
				// do not filter out empty lines, how the parser result list is created depends on passed listing type parameter
				parser.ParseLine(rawList[i]);
			}
		}

		#endregion

		#region protected members

		// check if new item is of our type and not collection or null
		///<summary><para>Checks the item that is being added to the collection.</para></summary>
		///<param name="item"><para>The item to be checked.</para></param>
		///<exception cref="System.InvalidOperationException">Thrown if the item is of different type than <see cref="FtpItem"/> or it is a collection.</exception>
		protected override void CheckItem(FileSystemItem item)
		{
			// A null item also fails the "is FtpItem" test, so null is rejected here with
			// InvalidOperationException, not ArgumentNullException.
			if (!(item is FtpItem))
				throw new InvalidOperationException("Only instances of FtpItem can be added to this collection.");
		}

		#endregion

		#region hidden members
		/// <summary>This member is not meant to be called explicitly from user code.</summary>
		/// <exclude />
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new void AddRange(IEnumerable<FileSystemItem> collection) { base.AddRange(collection); }
		/// <summary>This member is not meant to be called explicitly from user code.</summary>
		/// <exclude />
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new void Add(FileSystemItem item) { base.Add(item); }
		/// <summary>This member is not meant to be called explicitly from user code.</summary>
		/// <exclude />
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool Remove(FileSystemItem item) { return base.Remove(item); }
		/// <summary>This member is not meant to be called explicitly from user code.</summary>
		/// <exclude />
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool Contains(FileSystemItem item) { if (item == null) throw new ArgumentNullException("item"); return base.Contains(item); }
		#endregion
	}
}
