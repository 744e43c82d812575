using System;
using System.Collections.Generic;
using System.Globalization;
using System.Collections;
using System.Runtime.Serialization;

namespace Rebex.Net
{
	/// <summary>
	/// Represents a list of IMAP folders.
	/// </summary>
	/// <seealso cref="Imap.SelectFolder(string)"/>
	/// <seealso cref="Imap.ExamineFolder(string)"/>
	/// <seealso cref="Imap.GetFolderList()"/>
	/// <seealso cref="Imap.ListFolders(string)"/>
	[Serializable]
	public sealed class ImapFolderCollection : IEnumerable, ISerializable
	{
		private readonly Hashtable _nameTable;
		private readonly ArrayList _list;

		/// <summary>
		/// Creates a new instance of <see cref="ImapFolderCollection"/> class.
		/// </summary>
		public ImapFolderCollection()
			: this(new ArrayList(), new Hashtable())
		{
		}

		private ImapFolderCollection(ArrayList list, Hashtable nameTable)
		{
			this._nameTable = nameTable;
			this._list = list;
		}

		#region Serialization

		private ImapFolderCollection(SerializationInfo info, StreamingContext context)
		{
			// The name table is rebuilt from the list, since only the list is serialized.
			_nameTable = new Hashtable();
			_list = (ArrayList)info.GetValue("folderList", typeof(ArrayList));

			for (int i = 0; i < _list.Count; i++)
			{
				ImapFolder folder = ((ImapFolder)_list[i]);

				// On duplicate names the first folder keeps the table entry while every folder
				// stays in the list.
				if (folder.Name != null && !_nameTable.Contains(folder.Name))
					_nameTable.Add(folder.Name, folder);
			}
		}

		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("folderList", _list);
		}

		#endregion // Serialization

		/// <summary>
		/// Returns a new collection that is a deep copy of this instance.
		/// </summary>
		/// <returns>A new collection that is a deep copy of this instance.</returns>
		public ImapFolderCollection Clone()
		{
			// Both containers are shallow-copied, so the folder objects are shared with the
			// original.
			return new ImapFolderCollection((ArrayList)_list.Clone(), (Hashtable)_nameTable.Clone());
		}

		/// <summary>
		/// Returns an enumerator that can iterate through the collection.
		/// </summary>
		/// <returns>An IEnumerator object that can be used to iterate through the collection.</returns>
		public IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		/// <summary>
		/// Represents an object that can be used to synchronize access to the collection.
		/// </summary>
		public object SyncRoot
		{
			get
			{
				return _list;
			}
		}

		/// <summary>
		/// Adds an item to the end of collection.
		/// </summary>
		/// <param name="item">The item which is added to the collection.</param>
		/// <exception cref="ArgumentException">
		/// Item with the same name already exists in the collection.</exception>
		public void Add(ImapFolder item)
		{
			// Locks on the list, the same object SyncRoot returns.
			lock (_list)
			{
				if (item == null)
					throw new ArgumentNullException("item");

				// Folders with a null name skip the name table, so several of them can be added.
				if (item.Name != null)
				{
					if (_nameTable.Contains(item.Name))
						throw new ArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture,
							"ImapFolderCollection already contains folder '{0}'.", item.Name), "item");

					_nameTable.Add(item.Name, item);
				}

				_list.Add(item);
			}
		}

		/// <summary>
		/// Unlike Add it takes no lock and silently drops a folder whose name is already present; a
		/// null item throws on the name lookup.
		/// </summary>
		internal void AddUnique(ImapFolder item)
		{
			if (item.Name != null)
			{
				if (this._nameTable.Contains(item.Name))
					return;

				this._nameTable.Add(item.Name, item);
			}

			this._list.Add(item);
		}

		/// <summary>
		/// Removes item at given index from collection.
		/// </summary>
		/// <param name="index">Index of item to be removed.</param>
		/// <exception cref="ArgumentOutOfRangeException">
		/// Index is not within the bounds of array.</exception>
		public void RemoveAt(int index)
		{
			lock (_list)
			{
				if (index < 0 || index >= _list.Count)
					throw ExceptionUtils.CreateArgumentOutOfRangeException("index", index, "Index is out of the bounds of an array.");

				// The name is read before removal so its table entry can be dropped too.
				string name = ((ImapFolder)_list[index]).Name;

				    _list.RemoveAt(index);

				    if (name != null)
					    _nameTable.Remove(name);
			}
		}

		/// <summary>
		/// The number of file items in the collection.
		/// </summary>
		public int Count
		{
			get
			{
				return _list.Count;
			}
		}

		/// <summary>
		/// Gets the item placed at given index.
		/// </summary>
		/// <value>The item placed at specified index.</value>
		public ImapFolder this[int index]
		{
			get
			{
				return (ImapFolder)_list[index];
			}
		}
	}
}
