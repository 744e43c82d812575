using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

using Rebex.Net;
using Rebex;

#pragma warning disable 1591

namespace Rebex.Net
{
	/// <summary>
	/// Contains a collection of <see cref="FtpItem"/> instances.
	/// </summary>
	/// <remarks>
	/// Each instance of the <see cref="FtpList"/> class represents a collection of file/directory
	/// entries (<see cref="FtpItem"/> objects), which are typically generated from a
	/// file/directory listing returned by an FTP server.
	/// </remarks>
	/// <example>
	/// <para><b>C#</b></para>
	/// <para>Assume <c>ftp</c> was connected and authenticated by previous code. We list files in working directory and write their size to standard console output.</para>
	/// <code>
	/// 	string[] rawList = ftp.GetList();
	/// 	FtpList list = new FtpList(rawList);
	/// 	foreach (FtpItem item in list)
	/// 	{
	/// 		if (item.IsFile)
	/// 		{
	/// 			Console.WriteLine("Size of {0}: {1:N0} B", item.Name, item.Size);
	/// 		}
	/// 	}
	/// </code>
	/// <para><b>VB.NET</b></para>
	/// <para>Assume <c>ftp</c> was connected and authenticated by previous code. We list files in working directory and write their size to standard console output.</para>
	/// <code>
	/// 	Dim rawList As String() = ftp.GetList()
	/// 	Dim list As FtpList = New FtpList(rawList)
	/// 	Dim item As FtpItem
	/// 	For Each item In list
	/// 		If item.IsFile Then
	/// 			Console.WriteLine("Size of {0}: {1:N0} B", item.Name, item.Size)
	/// 		End If
	/// 	Next
	/// </code>
	/// </example>
	/// <seealso cref="Rebex.Net.FtpItem" />
	/// <seealso cref="Rebex.Net.FtpItemComparer" />
	/// <seealso cref="Rebex.Net.Ftp" />
	/// <seealso cref='Rebex.Net.Ftp.GetList(string)' />
	/// <threadsafety static="True" instance="True" />
	[Serializable]
	public class FtpList : ICollection, ICollection<FtpItem>, IEnumerable<FtpItem>, IEnumerable, ISerializable
	{
		/// <summary>
		/// These two must stay in step. _itemList holds the order, and _nameTable maps each name to
		/// its item. No two items share a name, and Hashtable's default key comparison is
		/// case-sensitive, so "A.txt" and "a.txt" may coexist.
		/// </summary>
		Hashtable _nameTable = new Hashtable();
		ArrayList _itemList = new ArrayList();

		/// <summary>
		/// Initializes a new instance of the <see cref="FtpList"/> class.
		/// </summary>
		public FtpList()
		{
		}

		/// <overloads>
		/// Parses a string array of raw listings into an <see cref="FtpList">FtpList</see> object.
		/// </overloads>
		/// <summary>
		/// Parses a string array of raw file or directory listings into an <see cref="FtpList"/> instance.
		/// </summary>
		/// <param name="rawList">A string array of raw file and directory listings to be parsed.</param>
		/// <remarks>
		/// <para>
		/// This method builds an <see cref="FtpList"/> instance by translating a raw file or directory listings
		/// output from an FTP server into an object list.
		/// </para>
		/// <para>
		/// Exact semantics of this method might depend on properties of particular FTP server software.
		/// The class cannot guarantee the behavior of this method and cannot ensure
		/// stable and reliable implementation across different FTP server vendors.
		/// </para>
		/// </remarks>
		public FtpList(string[] rawList)
			: this(rawList, FtpListingType.List)
		{
		}

		/// <summary>
		/// Parses a string array of raw file or directory listings into an <see cref="FtpList"/> instance.
		/// </summary>
		/// <param name="rawList">A string array of raw file and directory listings to be parsed.</param>
		/// <param name="listingType">Type of FTP command that created the <paramref name="rawList"/>.</param>
		/// <remarks>
		/// <para>
		/// This method parses a raw file or directory listing output from an FTP server and builds
		/// an <see cref="FtpItem"/> instance from it.
		/// </para>
		/// <para>
		/// Exact semantics of this method might depend on properties of particular FTP server software.
		/// The class cannot guarantee the behavior of this method and cannot ensure
		/// stable and reliable implementation across different FTP server vendors.
		/// </para>
		/// </remarks>
		public FtpList(string[] rawList, FtpListingType listingType)
			: this()
		{
			if(rawList == null)
				throw new ArgumentNullException("rawList");
			// Each raw line is handed to the parser together with this list. An empty array yields
			// an empty list, and a null array is rejected above.
			for(int i = 0; i < rawList.Length; i++)
			{
				FtpItem item = FtpItem.Parse(rawList[i], listingType);
				if(item != null)
					Add(item);
			}
		}

		/// <summary>
		/// The given collections are adopted as they are rather than copied. Clone passes fresh
		/// clones so the two lists do not share containers.
		/// </summary>
		FtpList(ArrayList itemList, Hashtable nameTable)
		{
			_nameTable = nameTable;
			_itemList = itemList;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FtpList"/> class used for serialization.
		/// </summary>
		/// <param name="info">The <see cref="SerializationInfo"/> that holds the serialized object data.</param>
		/// <param name="context">The <see cref="StreamingContext"/> that contains the source and destination of the serialized stream.</param>
		public FtpList(SerializationInfo info, StreamingContext context)
		{
			// Only the item list is serialized, so the name table is rebuilt here. If the stream
			// holds duplicate names, the first item keeps the name entry.
			_nameTable = new Hashtable();
			_itemList = (ArrayList)info.GetValue("itemList", typeof(ArrayList));
			for(int i = 0; i < _itemList.Count; i++)
			{
				var item = (FtpItem)_itemList[i];
				if(!_nameTable.Contains(item.Name))
				{
					_nameTable.Add(item.Name, item);
				}
			}
		}

		/// <summary>
		/// Populates a <see cref="SerializationInfo"/> with the data needed to serialize the target object.
		/// </summary>
		/// <param name="info">The <see cref="SerializationInfo"/> to populate  with data.</param>
		/// <param name="context">The destination for this serialization.</param>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The name table is left out because it can be derived from the item list on
			// deserialization.
			info.AddValue("itemList", _itemList);
		}

		/// <summary>
		/// Creates a shallow copy of the list.
		/// </summary>
		/// <returns>A shallow copy of the list.</returns>
		public FtpList Clone()
		{
			// This is a shallow copy: both lists refer to the same FtpItem objects, but adding or
			// removing items in one does not affect the other.
			return new FtpList((ArrayList)_itemList.Clone(), (Hashtable)_nameTable.Clone());
		}

		#region "Collection interface methods"

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// Returns an enumerator that can iterate through a collection of <see cref="FtpItem"/> objects.
		/// </summary>
		/// <returns>An IEnumerator that can be used to iterate through the collection.</returns>
		/// <remarks>
		/// <para>
		/// The returned enumerator iterates through the items in the order they are stored in the collection.
		/// </para>
		/// </remarks>
		/// <example>
		/// <para><b>C#</b></para>
		/// <para>Assume <c>ftp</c> was connected and authenticated by previous code. We list files in working directory and write their name and size to standard console output.</para>
		/// <code>
		/// 	string[] rawList = ftp.GetList();
		/// 	FtpList list = new FtpList(rawList);
		/// 	foreach(FtpItem item in list)
		/// 	{
		/// 		if (item.IsFile)
		/// 		{
		/// 			Console.WriteLine("{0,-48}{1,12} KiB", item.Name, (item.Size + 1023) / 1024);
		/// 		}
		/// 	}
		/// </code>
		/// <para><b>VB.NET</b></para>
		/// <para>Assume <c>ftp</c> was connected and authenticated by previous code. We list files in working directory and write their name and size to standard console output.</para>
		/// <code>
		/// 	Dim rawList As String() = ftp.GetList()
		/// 	Dim list As FtpList = New FtpList(rawList)
		/// 	Dim item As FtpItem
		/// 	For Each item In list
		/// 		If item.IsFile Then
		/// 			Console.WriteLine("{0,-48}{1,12} KiB", item.Name, (item.Size + 1023) / 1024)
		/// 		End If
		/// 	Next
		/// </code>
		/// </example>
		public IEnumerator<FtpItem> GetEnumerator()
		{
			// The non-generic ArrayList enumerator is wrapped to present typed FtpItem elements.
			return System.Linq.Enumerable.Cast<FtpItem>(_itemList).GetEnumerator();
		}

		/// <summary>
		/// Returns an enumerator that iterates through a portion of a collection.
		/// </summary>
		/// <param name="index">The zero-based starting index of the section that the enumerator should refer to.</param>
		/// <param name="count">The number of elements in the section that the enumerator should refer to.</param>
		/// <returns>An <see cref="System.Collections.IEnumerator">IEnumerator</see> that can be used to iterate through the <see cref="FtpList">FtpList</see> between given index and item count.</returns>
		public IEnumerator GetEnumerator(int index, int count)
		{
			return _itemList.GetEnumerator(index, count);
		}

		/// <summary>
		/// Gets a System.Object that can be used to synchronize access to the <see cref="System.Collections.ICollection">ICollection</see>.
		/// </summary>
		/// <returns>An System.Object that can be used to synchronize access to the <see cref="System.Collections.ICollection"/>.</returns>
		/// <threadsafety static="True" instance="True"/>
		public virtual object SyncRoot { get { return _itemList; } }

		/// <summary>
		/// Unlike Add, a duplicate name is silently skipped rather than thrown, so the first
		/// occurrence wins. This method takes no lock.
		/// </summary>
		internal void BmMkrsZ(FtpItem item)
		{
			if(!_nameTable.Contains(item.Name))
			{
				_itemList.Add(item);
				_nameTable.Add(item.Name, item);
			}
		}
		#endregion

		/// <summary>
		/// Adds an <see cref="FtpItem"/> to the list.
		/// </summary>
		/// <param name="item">The <see cref="FtpItem"/> instance to add to the list.</param>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="item"/> is <see langword="null"/>.
		/// </exception>
		/// <exception cref="System.ArgumentException">
		/// <para>The <paramref name="item"/> is already in the list.</para>
		/// </exception>
		public void Add(FtpItem item)
		{
			// The lock object is the same one returned by SyncRoot, so callers locking SyncRoot
			// are serialized with these methods.
			lock(_itemList)
			{
				if(item == null)
					throw new ArgumentNullException("item");
				// Duplicates are detected by name, not by reference, so a different item object
				// with an existing name is refused.
				if(_nameTable.Contains(item.Name))
					throw new ArgumentException(string.Format("FtpList already contains file '{0}'.", item.Name));
				_itemList.Add(item);
				_nameTable.Add(item.Name, item);
			}
		}

		/// <summary>
		/// Removes an <see cref="FtpItem"/> from the list.
		/// </summary>
		/// <param name="item">The <see cref="FtpItem"/> instance to remove from the list.</param>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="item"/> is <see langword="null"/>.
		/// </exception>
		/// <exception cref="System.ArgumentException">
		/// <para>The <paramref name="item"/> does not exist in the list.</para>
		/// </exception>
		public void Remove(FtpItem item)
		{
			lock(_itemList)
			{
				if(item == null)
					throw new ArgumentNullException("item");
				// List membership is tested with Equals, which FtpItem does not override here, so
				// only the very same instance is found.
				if(!_itemList.Contains(item))
					throw new ArgumentException("FtpList does not contain the item.");
				_itemList.Remove(item);
				// Removal from the table is by name. Because names are unique, the table entry is
				// this same item.
				_nameTable.Remove(item.Name);
			}
		}

		/// <summary>
		/// The ICollection&lt;T&gt; contract asks for false instead of an exception on null or a
		/// missing item.
		/// </summary>
		bool ICollection<FtpItem>.Remove(FtpItem item)
		{
			lock(_itemList)
			{
				if(item == null)
					return false;
				if(!_itemList.Contains(item))
					return false;
				_itemList.Remove(item);
				_nameTable.Remove(item.Name);
				return true;
			}
		}

		/// <overloads>
		/// Removes an item from the <see cref="FtpList"/>.
		/// </overloads>
		/// <summary>
		/// Removes the item of a given name from the <see cref="FtpList"/>.
		/// </summary>
		/// <param name="name">File/directory name to remove.</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="name"/> is <see langword="null"/>.</exception>
		/// <exception cref="System.ArgumentException">No item of a given name exists.</exception>
		public void Remove(string name)
		{
			lock(_itemList)
			{
				if(name == null)
					throw new ArgumentNullException("name");

				// The Hashtable indexer returns null for a missing key instead of throwing, hence
				// the explicit check.
				var item = (FtpItem)_nameTable[name];
				if(item == null)
					throw new ArgumentException(string.Format("FtpList does not contain file '{0}'.", name));

				_itemList.Remove(item);
				_nameTable.Remove(name);
			}
		}

		/// <summary>
		/// Removes the item at the specified index from the <see cref="FtpList"/>.
		/// </summary>
		/// <param name="index">Zero-based index of the object to be removed.</param>
		/// <exception cref="System.ArgumentOutOfRangeException"><paramref name="index"/> is out of bounds.</exception>
		public void Remove(int index)
		{
			lock(_itemList)
			{
				if(index < 0 || index >= _itemList.Count)
				{
					throw new ArgumentOutOfRangeException("index", index, "Argument is out of range of valid values.");
				}
				// The nested Remove locks the same object again. Monitor locks are re-entrant, so
				// this thread does not block itself.
				Remove((FtpItem)_itemList[index]);
			}
		}

		/// <overloads>
		/// Gets an item from the <see cref="FtpList"/>.
		/// </overloads>
		/// <summary>
		/// Gets the item at the specified index of the <see cref="FtpList"/>.
		/// </summary>
		/// <value><see cref="Rebex.Net.FtpItem"/> instance.</value>
		/// <exception cref="System.ArgumentOutOfRangeException"><paramref name="index"/> is out of bounds.</exception>
		public FtpItem this[int index] { get { return (FtpItem)_itemList[index]; } }

		/// <summary>
		/// Gets the item of the given name from the <see cref="FtpList"/>.
		/// </summary>
		/// <param name="name">File/directory name to retrieve.</param>
		/// <value><see cref="Rebex.Net.FtpItem"/> instance.</value>
		public FtpItem this[string name] { get { return (FtpItem)_nameTable[name]; } }

		/// <summary>
		/// Calculates total size of all files in the <see cref="FtpList"/>.
		/// </summary>
		/// <returns>Total size of all files, in bytes.</returns>
		public long GetTotalSize()
		{
			lock(_itemList)
			{
				// Only files are summed, and directories and symlinks are skipped. For example,
				// files of 100 and 250 bytes plus a directory reported as 4096 bytes give a total
				// of 350.
				long totalSize = 0;
				for(int i = 0; i < _itemList.Count; i++)
				{
					var item = ((FtpItem)_itemList[i]);
					if(item.IsFile)
						totalSize += item.Size;
				}
				return totalSize;
			}
		}

		/// <summary>
		/// Applies a regular expression to filter the list.
		/// </summary>
		/// <param name="regExp">The <see cref="System.Text.RegularExpressions.Regex"/> to apply.</param>
		/// <returns>Array of strings which match the given regular expression.</returns>
		/// <exception cref="System.ArgumentNullException"><paramref name="regExp"/> is <see langword="null"/>.</exception>
		public string[] GetFiles(Regex regExp)
		{
			if(regExp == null)
				throw new ArgumentNullException("regExp");

			var list = new ArrayList();
			lock(_itemList)
			{
				for(int i = 0; i < _itemList.Count; i++)
				{
					var item = (FtpItem)_itemList[i];
					// Match succeeds on any substring unless the expression is anchored. The names
					// are returned in the list's current order.
					if(regExp.Match(item.Name).Success)
					{
						list.Add(item.Name);
					}
				}
			}
			// When nothing matches, the result is an empty array, not null.
			return (string[])list.ToArray(typeof(string));
		}

		/// <overloads>
		/// Returns all file names which match a mask.
		/// </overloads>
		/// <summary>
		/// Applies a search masks to filter the list.
		/// </summary>
		/// <param name="searchPattern">The search masks. Only one mask can be supplied. Uses ? and * wildcards.</param>
		/// <param name="caseSensitive">Whether the mask matching should be case sensitive.</param>
		/// <returns>Array of strings which match the given mask.</returns>
		/// <exception cref="System.ArgumentException"><paramref name="searchPattern"/> is zero-length string.</exception>
		/// <exception cref="System.ArgumentNullException"><paramref name="searchPattern"/> is <see langword="null"/>.</exception>
		public string[] GetFiles(string searchPattern, bool caseSensitive)
		{
			if(searchPattern == null)
				throw new ArgumentNullException("searchPattern");
			if(searchPattern.Length == 0)
				throw new ArgumentException("String cannot have zero length.", "searchPattern");
			// Characters invalid in remote paths are rejected before the mask is turned into an
			// expression.
			if(searchPattern.IndexOfAny(Ftp.InvalidRemotePathChars) >= 0)
				throw new ArgumentException("Illegal characters in mask.", "searchPattern");

			// the mask's * and ? as regular expression wildcards
			var regExp = new System.Text.RegularExpressions.Regex("^" + System.Text.RegularExpressions.Regex.Escape(searchPattern).Replace("\\*", ".*").Replace("\\?", ".") + "$",
				caseSensitive ? System.Text.RegularExpressions.RegexOptions.None : System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			return GetFiles(regExp);
		}

		/// <summary>
		/// Applies search masks to filter the list.
		/// </summary>
		/// <param name="searchPattern">The search masks. Only one mask can be supplied. Uses ? and * wildcards.</param>
		/// <returns>An array of names which match the given masks.</returns>
		public string[] GetFiles(string searchPattern)
		{
			// Matching defaults to case-insensitive.
			return GetFiles(searchPattern, false);
		}

		/// <overloads>
		/// Sorts the elements in the <see cref="FtpList"/>.
		/// </overloads>
		/// <summary>
		/// Sorts the elements in the entire <see cref="FtpList"/> using the comparer
		/// useful for the “name” comparison.
		/// </summary>
		public void Sort()
		{
			lock(_itemList)
			{
				// A single NameComparer is shared by all lists and created on first use. It holds
				// no state.
				if(_comparer == null)
					_comparer = new NameComparer();
				_itemList.Sort(_comparer);
			}
		}

		/// <summary>
		/// Sorts the elements in the entire <see cref="FtpList"/> using the specified comparer.
		/// </summary>
		/// <param name="comparer">
		/// The <see cref="System.Collections.IComparer">IComparer</see> implementation to use when
		/// comparing elements, or a <see langword="null"/> reference to compare the items by name.
		/// </param>
		public void Sort(IComparer comparer)
		{
			// A null comparer means ordinal ordering by name, the same as Sort().
			if(comparer == null)
			{
				if(_comparer == null)
					_comparer = new NameComparer();
				comparer = _comparer;
			}

			lock(_itemList)
			{
				_itemList.Sort(comparer);
			}
		}

		/// <summary>
		/// Sorts the elements in a range of elements in <see cref="FtpList"/> using
		/// the specified comparer.
		/// </summary>
		/// <param name="index">The zero-based starting index of the range to sort.</param>
		/// <param name="count">The length of the range to sort.</param>
		/// <param name="comparer">
		/// The <see cref="System.Collections.IComparer">IComparer</see> implementation to use when
		/// comparing elements, or a <see langword="null"/> reference to compare the items by name.
		/// </param>
		public void Sort(int index, int count, IComparer comparer)
		{
			if(comparer == null)
			{
				if(_comparer == null)
					_comparer = new NameComparer();
				comparer = _comparer;
			}

			lock(_itemList)
			{
				// ArrayList.Sort validates index and count against the current item count.
				_itemList.Sort(index, count, comparer);
			}
		}
		private class NameComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				// Ordinal comparison orders by character code, so "B.txt" sorts before "a.txt".
				return String.CompareOrdinal(((FtpItem)x).Name, ((FtpItem)y).Name);
			}
		}

		/// <summary>
		/// This reports false even though individual methods lock. A sequence of calls still needs
		/// the caller to lock SyncRoot.
		/// </summary>
		bool ICollection.IsSynchronized { get { return false; } }

		/// <overloads>
		/// Copies the entire <see cref="FtpList"/> to a compatible one-dimensional
		/// array, starting at the specified index of the target array.
		/// </overloads>
		/// <summary>
		/// Copies the entire <see cref="FtpList"/> to a compatible one-dimensional
		/// <see cref="System.Array">Array</see>, starting at the specified index of the target array.
		/// </summary>
		/// <param name="array">
		/// The one-dimensional <see cref="System.Array">Array</see> that is the destination
		/// of the elements copied from the <see cref="FtpList"/>. The <see cref="System.Array">Array</see>
		/// must have zero-based indexing.
		/// </param>
		/// <param name="index">The zero-based index in <paramref name="array"/> at which copying begins.</param>
		public void CopyTo(Array array, int index)
		{
			_itemList.CopyTo(array, index);
		}

		/// <overloads>
		/// Copies the entire <see cref="FtpList"/> to a compatible one-dimensional
		/// array, starting at the specified index of the target array.
		/// </overloads>
		/// <summary>
		/// Copies the entire <see cref="FtpList"/> to a compatible one-dimensional
		/// <see cref="FtpItem">FtpItem</see>, starting at the specified index of the target array.
		/// </summary>
		/// <param name="array">
		/// The one-dimensional <see cref="FtpItem">FtpItem</see> that is the destination
		/// of the elements copied from the <see cref="FtpList"/>. The <see cref="FtpItem">FtpItem</see>
		/// must have zero-based indexing.
		/// </param>
		/// <param name="index">The zero-based index in <paramref name="array"/> at which copying begins.</param>
		public void CopyTo(FtpItem[] array, int index)
		{
			_itemList.CopyTo(array, index);
		}

		bool ICollection<FtpItem>.IsReadOnly { get { return false; } }

		/// <summary>
		/// Removes all items from this list.
		/// </summary>
		public void Clear()
		{
			// Both structures are cleared together to keep them in step.
			_itemList.Clear();
			_nameTable.Clear();
		}

		/// <summary>
		/// Gets a value indicating whether this list contains specified object.
		/// </summary>
		/// <param name="item">Object to search for. </param>
		/// <returns><see langword="True"/> if this list contains the given item; <see langword="False"/> otherwise.</returns>
		public bool Contains(FtpItem item)
		{
			// This matches the same instance only. To look up by name, use the string indexer.
			return _itemList.Contains(item);
		}

		static NameComparer _comparer;

		/// <returns>
		/// The number of items currently in the list.
		/// </returns>
		public int Count { get { return _itemList.Count; } }
	}
}
