using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Rebex.Net
{
	/// <summary>
	/// Represents a collection of items stored on the SFTP server.
	/// </summary>
	[Serializable]
	public sealed class SftpItemCollection : ICollection, ICollection<SftpItem>, IEnumerable<SftpItem>, IEnumerable, ISerializable
	{
		#region Constructors & 
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SftpItemCollection"/> class.
		/// </summary>
		public SftpItemCollection()
			: base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SftpItemCollection"/> class.
		/// </summary>
		private SftpItemCollection(ArrayList items, Hashtable names)
			: base()
		{
			// The list and table are shared as given, so a caller must pass copies that already
			// agree with each other.
			_nameTable = names;
			_itemList = items;
		}

		#endregion

		#region ISerializable

		/// <summary>
		/// Initializes a new instance of the <see cref="SftpItemCollection"/> class
		/// that contains serialized data.
		/// </summary>
		/// <param name="info">
		/// The <see cref="SerializationInfo"/> to populate with data.
		/// </param>
		/// <param name="context">
		/// The destination (see <see cref="StreamingContext"/>) for this serialization.
		/// </param>
		private SftpItemCollection(SerializationInfo info, StreamingContext context)
		{
			if (info == null)
				throw new ArgumentNullException("info");

			// Only the item list is serialized; the name table is rebuilt here from it.
			_nameTable = new Hashtable();

			// get the serialized data
			_itemList = (ArrayList)info.GetValue("itemList", typeof(System.Collections.ArrayList));

			for (int i = 0; i < _itemList.Count; ++i)
			{
				SftpItem item = (SftpItem)_itemList[i];
				// On a duplicate name the first item in list order stays in the name table, while
				// later items stay in the list without a name entry.
				if (!_nameTable.Contains(item.Name))
					_nameTable.Add(item.Name, item);
			}
		}

		/// <summary>
		/// Populates a <see cref="SerializationInfo"/> with the data needed to serialize
		/// the <see cref="SftpItemCollection"/>.
		/// </summary>
		/// <param name="info">
		/// The <see cref="SerializationInfo"/> to populate with data.
		/// </param>
		/// <param name="context">
		/// The destination (see <see cref="StreamingContext"/>) for this serialization.
		/// </param>
		/// <exception cref="ArgumentNullException"></exception>
		/// <exception cref="SecurityException"></exception>
		[SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter=true)]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (info == null)
				throw new ArgumentNullException("info");

			// serialize the items as an array list (name table can be easily rebuilt from it)
			info.AddValue("itemList", _itemList);
		}

		#endregion

		/// <summary>
		/// Creates a copy of this collection.
		/// </summary>
		public SftpItemCollection Clone()
		{
			// Both containers are shallow copies, so the clone shares the same SftpItem objects
			// but has its own list and name table.
			return new SftpItemCollection((ArrayList)_itemList.Clone(), (Hashtable)_nameTable.Clone());
		}

		#region IEnumerable

		// implement explicit interface for non-generic IEnumerable
		IEnumerator IEnumerable.GetEnumerator()
		{
			return _itemList.GetEnumerator();
		}

		// implement interface for IEnumerable<T>
		public IEnumerator<SftpItem> GetEnumerator()
		{
			return cfDEPv.EnumeratorAdapter.Cast<SftpItem>(_itemList.GetEnumerator());
		}

		/// <summary>
		/// Returns an enumerator that iterates through a range of elements in the collection.
		/// </summary>
		/// <param name="index">
		/// Index at which the range starts.
		/// </param>
		/// <param name="count">
		///	Number of elements in the range.
		/// </param>
		/// <returns>
		/// An enumerator for a range of elements in the collection.
		/// </returns>
		/// <exception cref="ArgumentException">
		/// index and  count do not denote a valid range of elements in the collection.
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// index is less than the lower bound of the collection.
		/// </exception>
		///	<exception cref="InvalidOperationException">
		/// The collection has been modified while enumerating.
		/// </exception>
		public IEnumerator GetEnumerator(int index, int count)
		{
			return _itemList.GetEnumerator(index, count);
		}

		#endregion

		#region ICollection

		/// <summary>
		/// Gets the synchronization root for the collection.
		/// </summary>
		public object SyncRoot
		{
			// Every locking member locks this same list, so callers that lock SyncRoot are
			// serialized with them.
			get { return _itemList; } // return the collection that we synchronize
		}

		#endregion

		/// <summary>
		/// Adds an object to the collection.
		/// </summary>
		/// <param name="item">
		/// Item to be added.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// item is a null reference.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// The collection already contains an SftpItem with the same name.
		/// </exception>
		public void Add(SftpItem item)
		{
			lock (_itemList)
			{
				if (item == null)
					throw new ArgumentNullException("item");

				// Names must be unique, because the name table keeps only one item per name.
				if (_nameTable.Contains(item.Name))
				{
					string e = string.Format(CultureInfo.InvariantCulture, "SftpItemCollection already contains file '{0}'.", item.Name);
					throw new ArgumentException(e);
				}

				_itemList.Add(item);
				_nameTable.Add(item.Name, item);
			}
		}

		/// <summary>
		/// Adds an item to the collection ignoring duplicates.
		/// </summary>
		internal void AddIfMissing(SftpItem item)
		{
			lock (_itemList)
			{
				if (item == null)
					throw new ArgumentNullException("item");

				// A duplicate name is silently dropped, and the item already stored is kept.
				if (_nameTable.Contains(item.Name))
					return;

				_itemList.Add(item);
				_nameTable.Add(item.Name, item);
			}
		}

		/// <summary>
		/// Removes the first occurrence of a specific object from the collection.
		/// </summary>
		/// <param name="item">
		/// The SftpItem to be removed.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// item is a null reference.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// The collection does not contain the item.
		/// </exception>
		public void Remove(SftpItem item)
		{
			lock (_itemList)
			{
				if (item == null)
					throw new ArgumentNullException("item");

				// Membership is tested by item equality in the list, not by name, so another item
				// with the same name does not count.
				if (!_itemList.Contains(item))
					throw new ArgumentException("SftpItemCollection does not contain the item.");

				_itemList.Remove(item);
				// The name is removed from the table even when the entry under that name is
				// another item with the same name.
				_nameTable.Remove(item.Name);
			}
		}

		/// <summary>
		/// Follows the ICollection&lt;T&gt; contract: a missing or null item returns false instead
		/// of throwing.
		/// </summary>
		bool ICollection<SftpItem>.Remove(SftpItem item)
		{
			lock (_itemList)
			{
				if (item == null)
					return false;

				if (!_itemList.Contains(item))
					return false;

				_itemList.Remove(item);
				_nameTable.Remove(item.Name);
				return true;
			}
		}

		/// <summary>
		/// Removes the first occurrence of a specified name from the collection.
		/// </summary>
		/// <param name="name">
		/// The name of the file to be removed.
		/// </param>
		/// <exception cref="ArgumentNullException">
		///	name is a null reference.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// The collection does not contain a file with the specified name.
		/// </exception>

		public void Remove(string name)
		{
			lock (_itemList)
			{
				if (name == null)
					throw new ArgumentNullException("name");

				// Hashtable returns null for an unknown key, and that null is treated as "not
				// present".
				SftpItem item = (SftpItem)_nameTable[name];
				if (item == null)
				{
					string s = string.Format(CultureInfo.InvariantCulture, "SftpItemCollection does not contain file '{0}'.", name);
					throw new ArgumentException(s);
				}

				_itemList.Remove(item);
				_nameTable.Remove(name);
			}
		}

		/// <summary>
		/// Removes the item at the specified index.
		/// </summary>
		///	<param name="index">
		///	The zero-based index of the item to remove.
		///	</param>
		/// <exception cref="ArgumentOutOfRangeException">
		///	index is less than zero or greater than the number of items in the collection.
		/// </exception>
		public void Remove(int index)
		{
			lock (_itemList)
			{
				if (index < 0 || index >= _itemList.Count)
					throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("index", index, "Argument is out of range of valid values.");

				// Re-entering the lock through Remove(SftpItem) works because Monitor locks are
				// reentrant on the same thread.
				Remove((SftpItem)_itemList[index]);
			}
		}

		/// <summary>
		/// Gets the number of items stored in the collection.
		/// </summary>
		public int Count
		{
			get { return _itemList.Count; }
		}

		/// <summary>
		/// Gets the SftpItem at the specified index.
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">
		///	index is less than zero or greater than the number of items in the collection.
		/// </exception>
		public SftpItem this[int index]
		{
			// An out-of-range index throws from ArrayList itself.
			get { return (SftpItem)_itemList[index]; }
		}

		/// <summary>
		/// Gets the SftpItem with the specified name.
		/// </summary>
		public SftpItem this[string name]
		{
			// An unknown name returns null instead of throwing.
			get { return (SftpItem)_nameTable[name]; }
		}

		/// <summary>
		/// Only file sizes are added up; directories and other item types add nothing. An empty
		/// collection gives 0.
		/// </summary>
		public long GetTotalSize()
		{
			lock (_itemList)
			{
				long size = 0;
				for (int i = 0; i < _itemList.Count; ++i)
				{
					SftpItem item = (SftpItem)_itemList[i];
					// For example, files of 100 and 250 bytes plus one directory give 350.
					if (item.IsFile)
						size += item.Size;
				}

				return size;
			}
		}

		private static readonly char[] WildcardChars = new char[] { '*', '?' };

		internal static string GetFilter(string path, out Regex filter, bool caseSensitive)
		{
			// path		path expression
			// filter	regex filter of file names (match everything if null)

			filter = null;

			// check whether the path expression contains any wildcards
			int ixWild = path.LastIndexOfAny(WildcardChars);
			if (ixWild < 0)
				return path;

			// check whether there are any invalid characters after the filter
			int ixSlash = path.LastIndexOf('/');
			if (ixWild < ixSlash)
				throw new ArgumentException("Illegal characters in path.", "path");

			// split path and filter
			if (ixSlash < 0)
			{
				filter = wWGvS.PathHelper.WildcardToRegex(path, caseSensitive);
				// A bare mask such as "*.txt" means the current directory, so the path becomes
				// empty.
				path = "";
			}
			else
			{
				filter = wWGvS.PathHelper.WildcardToRegex(path.Substring(ixSlash + 1), caseSensitive);
				path = path.Substring(0, ixSlash);
			}

			return path;
		}

		/// <summary>
		/// Searches for all files whose name matches the specified pattern.
		/// </summary>
		/// <param name="regExp">
		/// Regular expression to use as a filter.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// extension is a null reference.
		/// </exception>
		public string[] GetFiles(Regex regExp)
		{
			if (regExp == null)
				throw new ArgumentNullException("regExp");

			ArrayList names = new ArrayList();

			lock (_itemList)
			{
				for (int i = 0; i < _itemList.Count; ++i)
				{
					SftpItem item = (SftpItem)_itemList[i];
					// The regex is applied to the item name only, and it matches directories as
					// well as files.
					if (regExp.Match(item.Name).Success)
						names.Add(item.Name);
				}
			}

			return (string[])names.ToArray(typeof(string));
		}

		/// <summary>
		/// Searches for all files whose name matches the specified pattern.
		/// </summary>
		/// <param name="searchPattern">
		/// The MIND-like string to use as a filter.
		/// </param>
		/// <param name="caseSensitive">
		/// true for case-sensitive string comparison, false for case-insensitive comparison.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// extension is a null reference.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// extension is an empty string (""). -or- mask contains invalid characters.
		/// </exception>
		public string[] GetFiles(string searchPattern, bool caseSensitive)
		{
			if (searchPattern == null)
				throw new ArgumentNullException("searchPattern");
			if (searchPattern.Length == 0)
				throw new ArgumentException("String cannot have zero length.", "searchPattern");
			if (searchPattern.IndexOfAny(Sftp.InvalidRemotePathChars) >= 0)
				throw new ArgumentException("Illegal characters in mask.", "searchPattern");

			return GetFiles(wWGvS.PathHelper.WildcardToRegex(searchPattern, caseSensitive));
		}

		/// <summary>
		/// Searches for all files whose name matches the specified pattern.
		/// </summary>
		/// <param name="searchPattern">
		/// The MIND-like string to use as a filter.
		/// </param>
		/// <returns>
		/// The collection of item names that match the search pattern.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		/// extension is a null reference.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// extension is an empty string (""). -or- mask contains
		/// invalid characters.
		/// </exception>
		public string[] GetFiles(string searchPattern)
		{
			return GetFiles(searchPattern, false);
		}

		#region Sort

		/// <summary>
		/// Sorts the elements in the entire collection.
		/// </summary>
		public void Sort()
		{
			lock (_itemList)
			{
				// The name comparer is a static field that is created lazily and shared by all
				// instances. Creating it without a lock can race, but any instance behaves the
				// same.
				if (_comparer == null)
					_comparer = new NameComparer();

				_itemList.Sort(_comparer);
			}
		}

		/// <summary>
		/// Sorts the elements in the entire collection using the specified comparer.
		/// </summary>
		/// <param name="comparer">
		/// The IComparer implementation to use when comparing items,
		/// or a null reference to use the IComparable implementation of each item.
		/// </param>
		public void Sort(IComparer comparer)
		{
			if (comparer == null)
			{
				if (_comparer == null)
					_comparer = new NameComparer();

				comparer = _comparer;
			}

			lock (_itemList)
			{
				_itemList.Sort(comparer);
			}
		}

		/// <summary>
		/// Sorts the elements in a range of elements in the SftpCollection using the specified comparer.
		/// </summary>
		/// <param name="index">
		/// The zero-based starting index of the range to sort.
		/// </param>
		/// <param name="count">
		/// The length of the range to sort.
		/// </param>
		/// <param name="comparer">
		/// The IComparer implementation to use when comparing elements,
		/// or a null reference to use the default comparer.
		/// </param>
		public void Sort(int index, int count, IComparer comparer)
		{
			if (comparer == null)
			{
				if (_comparer == null)
					_comparer = new NameComparer();

				comparer = _comparer;
			}

			lock (_itemList)
			{
				_itemList.Sort(index, count, comparer);
			}
		}

		class NameComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				// Uses culture-sensitive string.Compare, so the order depends on the current
				// culture.
				return string.Compare(((SftpItem)x).Name, ((SftpItem)y).Name);
			}
		}

		#endregion

		#region Collection Members

		/// <summary>
		/// Gets a value indicating whether access to the collection is synchronized (thread-safe).
		/// </summary>
		public bool IsSynchronized
		{
			get { return false; }
		}

		/// <summary>
		/// Copies the entire collection to a compatible one-dimensional Array, 
		/// starting at the specified index of the target array.
		/// </summary>
		/// <param name="array">
		/// The one-dimensional Array that is the destination of the SftpItem objects copied 
		/// from collection. The Array must have zero-based indexing.
		/// </param>
		/// <param name="index">
		/// The zero-based index in array at which copying begins.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// array is a null reference. 
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// index is less than zero.
		/// </exception> 
		/// <exception cref="ArgumentException"> 
		/// array is multidimensional. -or-
		/// index is equal to or greater than the length of array. -or-
		/// The number of SftpItem objects in the collection is greater than 
		/// the available space from index to the end of the destination array. 
		/// </exception> 
		public void CopyTo(System.Array array, int index)
		{
			_itemList.CopyTo(array, index);
		}

		/// <summary>
		/// Copies the entire collection to a compatible one-dimensional Array, 
		/// starting at the specified index of the target array.
		/// </summary>
		/// <param name="array">
		/// The one-dimensional Array that is the destination of the SftpItem objects copied 
		/// from collection. The Array must have zero-based indexing.
		/// </param>
		/// <param name="index">
		/// The zero-based index in array at which copying begins.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// array is a null reference. 
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// index is less than zero.
		/// </exception> 
		/// <exception cref="ArgumentException"> 
		/// index is equal to or greater than the length of array. -or-
		/// The number of SftpItem objects in the collection is greater than 
		/// the available space from index to the end of the destination array. 
		/// </exception>
		public void CopyTo(SftpItem[] array, int index)
		{
			_itemList.CopyTo(array, index);
		}

		/// <summary>
		/// Gets a value indicating whether the collection is read-only.
		/// </summary>
		bool ICollection<SftpItem>.IsReadOnly
		{
			get { return false; }
		}

		/// <summary>
		/// Removes all items from the collection.
		/// </summary>
		public void Clear()
		{
			// Clear does not take the lock that the other mutators take.
			_itemList.Clear();
			_nameTable.Clear();
		}

		/// <summary>
		/// Determines whether a specific element is in the collection.
		/// </summary>
		/// <param name="item">
		/// Item to be searched for in the collection.
		/// </param>
		/// <returns>
		/// true if item is found in the collection; otherwise, false.
		/// </returns>
		public bool Contains( SftpItem item )
		{
			return _itemList.Contains(item);
		}

		#endregion

		#region Fields

		private static NameComparer _comparer;
		private Hashtable _nameTable = new Hashtable();
		private ArrayList _itemList = new ArrayList();

		#endregion
	}
}
