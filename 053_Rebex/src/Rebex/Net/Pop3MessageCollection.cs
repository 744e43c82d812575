#pragma warning disable 1591 // Missing XML comment

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Rebex.Net
{
	/// <summary>
	/// Represents a collection of <see cref="Pop3MessageInfo"/> objects.
	/// </summary>
	[Serializable]
	public sealed class Pop3MessageCollection : IEnumerable<Pop3MessageInfo>, ISerializable
	{
		/// <summary>
		/// Both tables index the same objects held in _list; every add and remove must update all
		/// three together or lookups drift from the list.
		/// </summary>
		readonly Hashtable _uidTable;
		readonly Hashtable _numTable;
		readonly ArrayList _list;
		/// <summary>
		/// Created lazily by the sorts and reused; it sorts ascending by sequence number.
		/// </summary>
		private Pop3MessageInfoComparer _comparer;

		/// <summary>
		/// Initializes a new instance of the Pop3MessageCollection class.
		/// </summary>
		public Pop3MessageCollection()
			: this(new ArrayList(), new Hashtable(), new Hashtable())
		{
		}


		/// <summary>
		/// Used by Clone so the copy gets its own list and tables but shares the message objects.
		/// </summary>
		private Pop3MessageCollection(ArrayList list, Hashtable uidTable, Hashtable numTable)
		{
			_uidTable = uidTable;
			_numTable = numTable;
			_list = list;
		}

		private Pop3MessageCollection(SerializationInfo info, StreamingContext context)
		{
			_uidTable = new Hashtable();
			_numTable = new Hashtable();
			// Only the list is serialized; the lookup tables are rebuilt from it below.
			_list = (ArrayList)info.GetValue("list", typeof(ArrayList));
			// When rebuilding, a duplicate unique ID or sequence number keeps the first message in
			// the table and no exception is thrown.
			CheckListConsistency();
		}

		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("list", _list);
		}

		private void CheckListConsistency()
		{
			for (int i = 0; i < _list.Count; i++)
			{
				var item = (Pop3MessageInfo)_list[i];
				if (item.UniqueId != null && !_uidTable.Contains(item.UniqueId))
					_uidTable.Add(item.UniqueId, item);

				// Sequence number 0 means unknown, so such messages stay out of the number table.
				if (item.SequenceNumber != 0 && !_numTable.Contains(item.SequenceNumber))
					_numTable.Add(item.SequenceNumber, item);
			}
		}

		/// <summary>
		/// Creates a shallow copy of the Pop3MessageCollection.
		/// </summary>
		/// <returns>A new Pop3MessageCollection containing the same messages.</returns>
		public Pop3MessageCollection Clone()
		{
			return new Pop3MessageCollection((ArrayList)_list.Clone(), (Hashtable)_uidTable.Clone(), (Hashtable)_numTable.Clone());
		}

		System.Collections.IEnumerator IEnumerable.GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		/// <summary>
		/// Returns an enumerator that iterates through the Pop3MessageCollection.
		/// </summary>
		/// <returns>An enumerator for the Pop3MessageCollection.</returns>
		public IEnumerator<Pop3MessageInfo> GetEnumerator()
		{
			// Wraps the untyped list enumerator; modifying the collection during enumeration
			// invalidates it as with ArrayList.
			return global::Helpers.EnumeratorAdapter.Wrap<Pop3MessageInfo>(((IEnumerable)this).GetEnumerator());
		}

		/// <summary>
		/// Returns an enumerator that iterates through part of the Pop3MessageCollection.
		/// </summary>
		/// <returns>An IEnumerator interface that represents the subset of the Pop3MessageCollection class collection you want to enumerate.</returns>
		/// <param name="index">The zero-based index of the collection at which to start enumeration.</param>
		/// <param name="count">The number of items to include in the enumeration.</param>
		/// <exception cref="System.ArgumentOutOfRangeException"><c>index</c> or <c>count</c> is less than zero.</exception>
		/// <exception cref="System.ArgumentException"><c>index</c> and <c>count</c> do not specify a valid range in the Pop3MessageCollection.</exception>
		public IEnumerator GetEnumerator(int index, int count)
		{
			return _list.GetEnumerator(index, count);
		}

		/// <summary>
		/// Synchronizes access to the Pop3MessageCollection class.
		/// </summary>
		/// <value>An object that can be used to synchronize access to the Pop3MessageCollection class.</value>
		public object SyncRoot
		{
			// The list itself is the lock object, the same one the mutating methods lock on.
			get { return _list; }
		}

		/// <summary>
		/// Used for server-supplied lists, so duplicates raise Pop3Exception with
		/// ServerProtocolViolation instead of ArgumentException.
		/// </summary>
		internal void AddInternal(Pop3MessageInfo message, bool tolerateDuplicity)
		{
			lock (_list)
			{
				// unique ID
				if (message.UniqueId != null)
				{
					if (_uidTable.Contains(message.UniqueId))
					{
						// With tolerateDuplicity the message is still added to the list, but the
						// table keeps pointing at the first message with that ID.
						if (!tolerateDuplicity)
						{
							var e = new Pop3Exception(
								string.Format(
									System.Globalization.CultureInfo.InvariantCulture,
									"POP3 message list contains more than one message with an identical unique ID '{0}'.",
									message.UniqueId),
								Pop3ExceptionStatus.ServerProtocolViolation);
							// Error code 30011 marks a duplicate unique ID and 30010 a duplicate
							// sequence number; the ID and number are attached for diagnostics.
							e.Data.Add("errorCode", 30011);
							e.Data.Add("uniqueId", message.UniqueId);
							e.Data.Add("sequenceNumber", message.SequenceNumber);
							throw e;
						}
					}
					else
					{
						_uidTable.Add(message.UniqueId, message);
					}
				}

				// sequence number
				if (message.SequenceNumber != 0)
				{
					// Duplicate sequence numbers are never tolerated, even when tolerateDuplicity
					// is true.
					if (_numTable.Contains(message.SequenceNumber))
					{
						var e = new Pop3Exception(
							string.Format(
								System.Globalization.CultureInfo.InvariantCulture,
								"POP3 message list contains more than one message with an identical sequence number '{0}'.",
								message.SequenceNumber),
							Pop3ExceptionStatus.ServerProtocolViolation);
						e.Data.Add("errorCode", 30010);
						e.Data.Add("uniqueId", message.UniqueId);
						e.Data.Add("sequenceNumber", message.SequenceNumber);
						throw e;
					}

					_numTable.Add(message.SequenceNumber, message);
				}

				// Added to the list only after both checks pass.
				_list.Add(message);

			}
		}

		/// <summary>
		/// Adds a <see cref="Pop3MessageInfo"/> to the Pop3MessageCollection.
		/// </summary>
		/// <param name="item">The Pop3MessageInfo to add to the Pop3MessageCollection.</param>
		/// <exception cref="System.ArgumentNullException">item is null.</exception>
		/// <exception cref="System.ArgumentException">For message with unique ID, possible to add only one Pop3MessageInfo object for this unique ID.</exception>
		/// <exception cref="System.ArgumentException">For message with sequence number, possible to add only one Pop3MessageInfo object for this order number.</exception>
		public void Add(Pop3MessageInfo item)
		{
			lock (_list)
			{
				if (item == null)
					throw new ArgumentNullException("item");

				// unique ID
				if (item.UniqueId != null)
				{
					// A duplicate unique ID throws before anything is changed.
					if (_uidTable.Contains(item.UniqueId))
					{
						throw new ArgumentException(
							string.Format(
								System.Globalization.CultureInfo.InvariantCulture,
								"Pop3MessageCollection already contains message with unique ID '{0}'.",
								item.UniqueId),
							"item");
					}
					else
					{
						_uidTable.Add(item.UniqueId, item);
					}
				}

				// Sequence number
				if (item.SequenceNumber != 0)
				{
					// If this throws, the unique ID added above is taken out of _uidTable again so
					// the table matches the list.
					if (_numTable.Contains(item.SequenceNumber))
					{
						if (item.UniqueId != null)
							_uidTable.Remove(item.UniqueId);
						throw new ArgumentException(
							string.Format(
								System.Globalization.CultureInfo.InvariantCulture,
								"Pop3MessageCollection already contains message with sequence number '{0}'.",
								item.SequenceNumber),
							"item");
					}

					_numTable.Add(item.SequenceNumber, item);
				}

				_list.Add(item);

			}
		}

		/// <summary>
		/// Removes the specified Pop3MessageInfo from the Pop3MessageCollection.
		/// </summary>
		/// <param name="item">The Pop3MessageInfo to remove from the Pop3MessageCollection.</param>
		/// <exception cref="System.ArgumentNullException">item is null.</exception>
		/// <exception cref="System.ArgumentException">Pop3MessageInfo does not exist in the Pop3MessageCollection.</exception>
		public void Remove(Pop3MessageInfo item)
		{
			lock (_list)
			{
				if (item == null)
					throw new ArgumentNullException("item");

				// Contains and Remove use Equals, which for this class is reference equality.
				if (!_list.Contains(item))
					throw new ArgumentException("Pop3MessageCollection does not contain the message.", "item");

				_list.Remove(item);

				if (item.UniqueId != null)
					_uidTable.Remove(item.UniqueId);

				if (item.SequenceNumber != 0)
					_numTable.Remove(item.SequenceNumber);
			}
		}

		/// <summary>
		/// Removes the message with the specified unique ID from the Pop3MessageCollection.
		/// </summary>
		/// <param name="uniqueId">The unique ID of the Pop3MessageInfo to remove from the Pop3MessageCollection.</param>
		/// <exception cref="System.ArgumentNullException">uniqueId is null.</exception>
		/// <exception cref="System.ArgumentException">Pop3MessageInfo does not exist in the Pop3MessageCollection.</exception>
		public void Remove(string uniqueId)
		{
			// These lookups run outside the lock; the object-based Remove takes it.
			if (_uidTable.Contains(uniqueId))
				this.Remove(_uidTable[uniqueId] as Pop3MessageInfo);
			else
				throw new ArgumentException("Pop3MessageCollection does not contain the message.", "item");
		}

		/// <summary>
		/// Removes the message with the specified sequence number from the Pop3MessageCollection.
		/// </summary>
		/// <param name="sequenceNumber">The sequence number of the Pop3MessageInfo to remove from the Pop3MessageCollection.</param>
		/// <exception cref="System.ArgumentException">Pop3MessageInfo does not exist in the Pop3MessageCollection.</exception>
		public void Remove(int sequenceNumber)
		{
			if (_numTable.Contains(sequenceNumber))
				this.Remove(_numTable[sequenceNumber] as Pop3MessageInfo);
			else
				throw new ArgumentException("Pop3MessageCollection does not contain the message.", "item");
		}

		/// <summary>
		/// Removes the Pop3MessageInfo at the specified index of the Pop3MessageCollection.
		/// </summary>
		/// <param name="index">The zero-based index of the Pop3MessageInfo to remove.</param>
		/// <exception cref="System.ArgumentOutOfRangeException">index is less than zero.<para>-or-</para><para>index is equal to or greater than the Count.</para></exception>
		public void RemoveAt(int index)
		{
			lock (_list)
			{
				// Checked explicitly so the caller gets a message naming the index rather than the
				// ArrayList exception.
				if (index < 0 || index >= _list.Count)
					throw new ArgumentOutOfRangeException("index", index, "Index is out of the bounds of an array.");

				var message = (Pop3MessageInfo)_list[index];

				// After removing from the list, the table entries for this ID and number are
				// dropped too.
				_list.RemoveAt(index);

				if (message.UniqueId != null)
					_uidTable.Remove(message.UniqueId);

				if (message.SequenceNumber != 0)
					_numTable.Remove(message.SequenceNumber);
			}
		}

		/// <summary>
		/// Gets the number of items in the Pop3MessageCollection.
		/// </summary>
		/// <value>The number of items in the Pop3MessageCollection.</value>
		/// <remarks>Retrieving the value of this property is an O(1) operation.</remarks>
		public int Count
		{
			get { return _list.Count; }
		}

		/// <summary>
		/// Gets the info for specifed message in the collection.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// index is less than zero.
		/// <para>-or-</para>
		/// <para>index is equal to or greater than the Count.</para>
		/// </exception>
		public Pop3MessageInfo this[int index]
		{
			// Index checking is left to ArrayList, which throws ArgumentOutOfRangeException.
			get { return (Pop3MessageInfo)_list[index]; }
		}

		/// <summary>
		/// Finds the specified message in the Pop3MessageCollection.
		/// </summary>
		/// <param name="uniqueId">The unique ID of the message to locate.</param>
		/// <returns>The message if it is found; otherwise, null.</returns>
		public Pop3MessageInfo Find(string uniqueId)
		{
			// A missing key makes Hashtable return null, so this yields null rather than throwing.
			return (Pop3MessageInfo)_uidTable[uniqueId];
		}

		/// <summary>
		/// Finds the specified message in the Pop3MessageCollection.
		/// </summary>
		/// <param name="sequenceNumber">The message sequence number of message to locate.</param>
		/// <returns>The message if it is found; otherwise, null.</returns>
		public Pop3MessageInfo Find(int sequenceNumber)
		{
			// The int is boxed as key, matching how it was boxed when added.
			return (Pop3MessageInfo)_numTable[sequenceNumber];
		}

		/// <summary>
		/// Sorts the Pop3MessageInfos in the Pop3MessageCollection using the
		/// default comparer.
		/// </summary>
		public void Sort()
		{
			lock (_list)
			{
				if (_comparer == null)
					_comparer = new Pop3MessageInfoComparer();

				// Sorting reorders only the list; the lookup tables keep their keys.
				_list.Sort(_comparer);
			}
		}

		/// <summary>
		/// Sorts the Pop3MessageInfos in the Pop3MessageCollection using
		/// the specified comparer.
		/// </summary>
		/// <param name="comparer">The comparer.</param>
		public void Sort(IComparer comparer)
		{
			// A null comparer falls back to the default ascending sequence-number comparer.
			if (comparer == null)
			{
				if (_comparer == null)
					_comparer = new Pop3MessageInfoComparer();

				comparer = _comparer;
			}

			lock (_list)
			{
				_list.Sort(comparer);
			}
		}

		/// <summary>
		/// Sorts the specific Pop3MessageInfo in the Pop3MessageCollection using
		/// the specified comparer.
		/// </summary>
		/// <param name="index">The zero-based starting index of the range to sort.</param>
		/// <param name="count">The number of elements in the range to sort.</param>
		/// <param name="comparer">The comparer.</param>
		public void Sort(int index, int count, IComparer comparer)
		{
			// Range bounds are checked by ArrayList.Sort.
			if (comparer == null)
			{
				if (_comparer == null)
					_comparer = new Pop3MessageInfoComparer();

				comparer = _comparer;
			}

			lock (_list)
			{
				_list.Sort(index, count, comparer);
			}
		}
	}
}
