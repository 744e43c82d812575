using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Rebex.Utils;

namespace System.Collections.Generic
{
	/// <summary>
	/// Represents a collection of key/value pairs that are accessible by the key or index. The contained objects are sorted by order of insertion 
	/// </summary>
	/// <typeparam name="TKey">The type of the keys in the dictionary</typeparam>
	/// <typeparam name="TValue">The type of the values in the dictionary</typeparam>
	internal class OrderedDictionary<TKey, TValue> : IDictionary<TKey, TValue>, IList<KeyValuePair<TKey, TValue>>, IDictionary, IList
	{
		/// <summary>
		/// Starting size for both the hash map and the ordered list when no capacity is given.
		/// </summary>
		private const int DEFAULT_CAPACITY = 16;
		/// <summary>
		/// Index result meaning "absent". ICollection.Contains in the key and value views tests for
		/// a result greater than this.
		/// </summary>
		private const int ITEM_NOT_FOUND = -1;

		private readonly IEqualityComparer<TKey> _keyComparer;
		/// <summary>
		/// Holds the same pairs as _innerList and answers lookups by key. Every mutator has to
		/// change both stores so that they hold the same keys with the same values.
		/// </summary>
		private readonly Dictionary<TKey, TValue> _innerDictionary;
		/// <summary>
		/// Holds the pairs in insertion order. Count, indexing and enumeration read only this list,
		/// so a pair left out of it is invisible to callers.
		/// </summary>
		private readonly List<KeyValuePair<TKey, TValue>> _innerList;

		/// <summary>
		/// Created lazily by Values and then reused. It is a live view over the parent, not a copy.
		/// </summary>
		private ValueCollection _valueCollection;
		private KeyCollection _keyCollection;

		#region "Constructor Methods"
		/*=========================================================================
		** Allocates a OrderedDictionary with a default capacity. The dictionary is
		** initially empty.
		=========================================================================*/
		/// <summary>
		/// Initializes a new instance of the OrderedDictionary class which is empty, has the default initial capacity, and uses the default equality comparer for the key type.
		/// </summary>
		public OrderedDictionary()
			: this(DEFAULT_CAPACITY, EqualityComparer<TKey>.Default)
		{
		}

		// Constructs a new dictionary with the same contents as the given IEnumerable. The
		// new dictionary will be ordered in order of add.
		/// <summary>
		/// Initializes a new instance of the OrderedDictionary class that contains elements copied from the specified collection, has the default initial capacity, and uses the default equality comparer for the key type.
		/// </summary>
		public OrderedDictionary(IEnumerable<KeyValuePair<TKey, TValue>> collection)
			: this(collection, EqualityComparer<TKey>.Default)
		{
		}

		/*=========================================================================
		** Constructs a new OrderedDictionary with the same contents as the given IEnumerable.
		** The new OrderedDictionary will be ordered in order of add.
		=========================================================================*/
		/// <summary>
		/// Initializes a new instance of the OrderedDictionary class that contains elements copied from the specified collection, has the default initial capacity, and uses the specified equality comparer for the key type
		/// </summary>
		/// <param name="collection">The collection whose elements are copied to the new collection</param>
		/// <param name="comparer">The IEqualityComparer implementation to use when comparing keys, or null to use the default EqualityComparer for the type of the key</param>
		/// <exception cref="ArgumentNullException">collection is null</exception>
		/// <exception cref="ArgumentException">collection contains one or more duplicate keys</exception>
		public OrderedDictionary(IEnumerable<KeyValuePair<TKey, TValue>> collection, IEqualityComparer<TKey> comparer)
			: this(comparer ?? EqualityComparer<TKey>.Default)
		{
			if (collection == null)
			{
				throw new ArgumentNullException("collection");
			}

			// Each pair goes into the list first. A duplicate key makes the dictionary Add throw
			// after the list already has the pair, so the constructor fails and no object is
			// returned.
			foreach (var item in collection)
			{
				_innerList.Add(item);
				_innerDictionary.Add(item.Key, item.Value);
			}
		}

		// Constructs a new OrderedDictionary with the same contents as the specified IDictionary. The
		// new OrderedDictionary will be ordered in order of add.
		/// <summary>
		/// Initializes a new instance of the OrderedDictionary class that contains elements copied from the specified dictionary, has the default initial capacity, and uses the default equality comparer for the key type.
		/// </summary>
		public OrderedDictionary(IDictionary<TKey, TValue> dictionary)
			: this(dictionary, EqualityComparer<TKey>.Default)
		{
		}

		/*=========================================================================
		** Constructs a OrderedDictionary with the capacity to hold a certain number of
		** elements. The capacity will grow automatically as elements are added to the
		** OrderedDictionary.
		=========================================================================*/
		/// <summary>
		/// Initializes a new instance of the OrderedDictionary class that is empty, has the specified initial capacity, and uses the default equality comparer for the key type
		/// </summary>
		public OrderedDictionary(int capacity)
			: this(capacity, EqualityComparer<TKey>.Default)
		{
		}

		// Constructs a new OrderedDictionary which is empty, and has the default initial
		// capacity. The provided comparer is used to compare keys.
		/// <summary>
		/// Initializes a new instance of the OrderedDictionary class that is empty, has the default initial capacity, and uses the specified equality comparer for the key type.
		/// </summary>
		public OrderedDictionary(IEqualityComparer<TKey> comparer)
			: this(DEFAULT_CAPACITY, comparer ?? EqualityComparer<TKey>.Default)
		{
		}

		/*=========================================================================
		** Constructs a new OrderedDictionary with the same contents as the specified
		** IDictionary, and uses the specified IEqualityComparer
		=========================================================================*/
		/// <summary>
		/// Initializes a new instance of the OrderedDictionary class that contains elements copied from the specified dictionary, has the default initial capacity, and uses the specified equality comparer for the key type.
		/// </summary>
		/// <exception cref="ArgumentNullException">dictionary is null</exception>
		/// <exception cref="ArgumentException">dictionary contains one or more duplicate keys</exception>
		public OrderedDictionary(IDictionary<TKey, TValue> dictionary, IEqualityComparer<TKey> comparer)
		{
			if (dictionary == null)
			{
				throw new ArgumentNullException("dictionary");
			}

			_keyComparer = comparer ?? EqualityComparer<TKey>.Default;

			// The Dictionary copy constructor throws on keys that are equal under the chosen
			// comparer, before the list is filled.
			_innerDictionary = new Dictionary<TKey, TValue>(dictionary, _keyComparer);

			_innerList = new List<KeyValuePair<TKey, TValue>>(dictionary.Count);
			// The list order is whatever order the source dictionary enumerates in, not the order
			// its items were originally added.
			foreach (var item in dictionary)
			{
				_innerList.Add(item);
			}
		}

		/*=========================================================================
		** Allocates a OrderedDictionary with the given capacity, using the given
		** IEqualityComparer object.
		=========================================================================*/
		/// <summary>
		/// Initializes a new instance of the OrderedDictionary class that is empty, has the specified initial capacity, and uses the specified equality comparer for the key type.
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">capacity is less than 0</exception>
		public OrderedDictionary(int capacity, IEqualityComparer<TKey> comparer)
		{
			_keyComparer = comparer ?? EqualityComparer<TKey>.Default;

			// A negative capacity throws ArgumentOutOfRangeException here, in the Dictionary
			// constructor.
			_innerDictionary = new Dictionary<TKey, TValue>(capacity, _keyComparer);
			_innerList = new List<KeyValuePair<TKey, TValue>>(capacity);
		}

		#endregion

		/// <summary>
		/// Gets the capacity of the underlying ordered storage
		/// </summary>
		public int Capacity
		{
			get { return _innerList.Capacity; }
		}

		/// <summary>
		/// Gets the equality comparer used to compare keys
		/// </summary>
		public IEqualityComparer<TKey> Comparer
		{
			get { return _keyComparer; }
		}

		void IDictionary.Remove(object key)
		{
			this.Remove((TKey)key);
		}

		object IDictionary.this[object key]
		{
			get
			{
				// Reads go straight to the hash map. A key of the wrong type is handled the way
				// Dictionary handles it, while the setter casts and throws InvalidCastException.
				return ((IDictionary)_innerDictionary)[key];
			}
			set
			{
				this[(TKey)key] = (TValue)value;
			}
		}

		public Enumerator GetEnumerator()
		{
			// Enumerates the list, so pairs come out in insertion order. Changing the dictionary
			// while enumerating makes the list enumerator throw.
			return new Enumerator(_innerList);
		}

		IEnumerator<KeyValuePair<TKey, TValue>> IEnumerable<KeyValuePair<TKey, TValue>>.GetEnumerator()
		{
			return GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		void ICollection<KeyValuePair<TKey, TValue>>.Add(KeyValuePair<TKey, TValue> item)
		{
			((ICollection<KeyValuePair<TKey, TValue>>)_innerDictionary).Add(item);
			// The dictionary is updated first, so a duplicate key throws before the list is
			// touched.
			_innerList.Add(item);
		}

		bool IDictionary.Contains(object key)
		{
			return ((IDictionary)_innerDictionary).Contains(key);
		}

		void IDictionary.Add(object key, object value)
		{
			((IDictionary)_innerDictionary).Add(key, value);
			// The dictionary add checks the key and value types first. After it succeeds, these
			// casts cannot fail.
			_innerList.Add(new KeyValuePair<TKey, TValue>((TKey)key, (TValue)value));
		}

		public void Clear()
		{
			_innerDictionary.Clear();
			_innerList.Clear();
		}

		IDictionaryEnumerator IDictionary.GetEnumerator()
		{
			// Boxes the struct enumerator, which implements IDictionaryEnumerator, so the cast
			// always succeeds.
			return (IDictionaryEnumerator)GetEnumerator();
		}

		bool ICollection<KeyValuePair<TKey, TValue>>.Contains(KeyValuePair<TKey, TValue> item)
		{
			// Uses the dictionary's pair test: the key under the key comparer and the value under
			// the default value comparer.
			return ((ICollection<KeyValuePair<TKey, TValue>>)_innerDictionary).Contains(item);
		}

		void ICollection<KeyValuePair<TKey, TValue>>.CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
		{
			((ICollection<KeyValuePair<TKey, TValue>>)_innerList).CopyTo(array, arrayIndex);
		}

		bool ICollection<KeyValuePair<TKey, TValue>>.Remove(KeyValuePair<TKey, TValue> item)
		{
			// The dictionary removal matches the key by _keyComparer and the value by default
			// equality. The list entry is then located by the same key comparer and removed.
			bool result = ((ICollection<KeyValuePair<TKey, TValue>>)_innerDictionary).Remove(item);
			if (result)
			{
				_innerList.RemoveAt(IndexOf(item.Key));
			}
			return result;
		}


		void ICollection.CopyTo(Array array, int index)
		{
			((ICollection)_innerList).CopyTo(array, index);
		}



		/*=========================================================================
		** Returns the number of key/value pairs stored in this OrderedDictionary.
		=========================================================================*/
		/// <summary>
		/// Gets the number of key/value pairs contained in the OrderedDictionary.
		/// </summary>
		public int Count
		{
			// The count comes from the list. That is the store the ordered views and the
			// enumerators walk.
			get { return _innerList.Count; }
		}

		object ICollection.SyncRoot
		{
			get { return ((ICollection)_innerDictionary).SyncRoot; }
		}

		bool ICollection.IsSynchronized
		{
			get { return false; }
		}

		ICollection IDictionary.Values
		{
			get { return Values; }
		}

		bool IDictionary.IsReadOnly
		{
			get { return IsReadOnly; }
		}

		bool ICollection<KeyValuePair<TKey, TValue>>.IsReadOnly
		{
			get { return IsReadOnly; }
		}

		bool IDictionary.IsFixedSize
		{
			get { return ((IDictionary)_innerDictionary).IsFixedSize; }
		}

		/// <summary>
		/// Gets a value indicating whether the OrderedDictionary is read-only
		/// </summary>
		public bool IsReadOnly
		{
			// Comes from the inner Dictionary, so the result is always false.
			get { return ((ICollection<KeyValuePair<TKey, TValue>>)_innerDictionary).IsReadOnly; }
		}

		// Returns true if the item is found in the OrderedDictionary;
		// false otherwise.
		/*=========================================================================
		** Returns a boolean indicating if the given key is in this OrderedDictionary.
		=========================================================================*/
		/// <summary>
		/// Determines whether the OrderedDictionary contains the specified key
		/// </summary>
		/// <param name="key">The key to locate in the OrderedDictionary</param>
		public bool ContainsKey(TKey key)
		{
			return _innerDictionary.ContainsKey(key);
		}


		// Returns true if a value is found in the OrderedDictionary where the
		// value resides in any (key, value) pair in the dictionary.
		/*=========================================================================
		** Returns a boolean indicating if the given value is in this OrderedDictionary.
		=========================================================================*/
		/// <summary>
		/// Determines whether the OrderedDictionary contains the specified value
		/// </summary>
		/// <param name="value">The value to search for in the OrderedDictionary</param>
		public bool ContainsValue(TValue value)
		{
			return _innerDictionary.ContainsValue(value);
		}


		/// <summary>
		/// Validates the requested capacity and returns it
		/// </summary>
		/// <param name="capacity">The requested capacity</param>
		/// <returns>The requested capacity</returns>
		/// <exception cref="ArgumentOutOfRangeException">capacity is less than 0</exception>
		public int EnsureCapacity(int capacity)
		{
			if (capacity < 0)
			{
				throw new ArgumentOutOfRangeException("capacity");
			}
			return capacity;
		}


		/*=========================================================================
		** Inserts a new (key, value) pair into the OrderedDictionary.
		=========================================================================*/
		/// <summary>
		/// Adds a key/value pair to the end of the OrderedDictionary.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="value"></param>
		/// <exception cref="ArgumentNullException">key is null</exception>
		/// <exception cref="ArgumentException">An element with the same key already exists in the OrderedDictionary</exception>
		public void Add(TKey key, TValue value)
		{
			// The dictionary is added to first, so a null or duplicate key throws before the list
			// gains an entry.
			_innerDictionary.Add(key, value);
			_innerList.Add(new KeyValuePair<TKey, TValue>(key, value));
		}


		/*=========================================================================
		** Runs an equality check for key against each object within the existing
		** OrderedDictionary to locate the index where the object first shows up.
		** This currently returns a value from -1 (if it doesn't exist) to
		** Count-1.
		=========================================================================*/
		/// <summary>
		/// Searches for the specified key and returns the zero-based index within the entire OrderedDictionary.
		/// </summary>
		/// <param name="key">The key to locate in the OrderedDictionary</param>
		public int IndexOf(TKey key)
		{
			if (key == null)
			{
				throw new ArgumentNullException("key");
			}

			for (int i = 0; i < _innerList.Count; i++)
			{
				if (_keyComparer.Equals(key, _innerList[i].Key))
				{
					return i;
				}
			}
			return ITEM_NOT_FOUND;
		}

		/// <summary>
		/// Updates value for key on the position specified by index
		/// </summary>
		/// <param name="index">The zero-based index of the value to set</param>
		/// <param name="value">The new value associated with key</param>
		/// <exception cref="ArgumentException">index was out of range. Must be non-negative and less than the size of the collection.</exception>
		public void SetAt(int index, TValue value)
		{
			// Rejects out-of-range indexes with ArgumentException, while the other SetAt overload
			// uses ArgumentOutOfRangeException.
			if (index >= _innerList.Count || index < 0)
			{
				throw new ArgumentException("index");
			}

			// get existing tuple
			var tTempTuple = _innerList[index];

			// create new tuple
			var tUpdateTuple = new KeyValuePair<TKey, TValue>(tTempTuple.Key, value);

			// update dictionary
			_innerDictionary[tTempTuple.Key] = value;

			// update list
			_innerList[index] = tUpdateTuple;
		}

		/// <summary>
		/// Updates key and value on the position specified by index
		/// </summary>
		/// <param name="index">The zero-based index of the value to set key and value on</param>
		/// <param name="key">The new key value</param>
		/// <param name="value">The new value associated with key</param>
		/// <exception cref="ArgumentOutOfRangeException">index is less than 0 or index is equal to or greater than Count.</exception>
		/// <exception cref="ArgumentException">key already exists in the collection</exception>
		public void SetAt(int index, TKey key, TValue value)
		{
			if (index < 0 || index >= Count)
			{
				throw new ArgumentOutOfRangeException("index");
			}

			if (key == null)
			{
				throw new ArgumentNullException("key");
			}

			var toBeUpdated = GetAt(index);

			var toBeUpdatedHashCode = _keyComparer.GetHashCode(toBeUpdated.Key);
			var hashCode = _keyComparer.GetHashCode(key);

			// Checking the hash codes first skips the Equals call when the hash codes differ. A
			// key equal to the current one only updates the value.
			if ((toBeUpdatedHashCode == hashCode) && _keyComparer.Equals(toBeUpdated.Key, key))
			{
				// only value to be updated
				SetAt(index, value);
				return;
			}

			// A new key that already sits at another position would leave two list entries for one
			// dictionary key.
			if (ContainsKey(key))
			{
				throw new ArgumentException("key");
			}

			// The old key is removed before the new key is stored, so the dictionary never holds
			// both keys.
			_innerDictionary.Remove(toBeUpdated.Key);
			_innerDictionary[key] = value;
			_innerList[index] = new KeyValuePair<TKey, TValue>(key, value);
		}


		/*=========================================================================
		** Removes the given key and value from this OrderedDictionary.
		=========================================================================*/
		/// <summary>
		/// Removes the element with the specified key from the OrderedDictionary
		/// </summary>
		/// <param name="key">The key of the element to remove</param>
		/// <returns>true if key was found in the OrderedDictionary; otherwise, false</returns>
		public bool Remove(TKey key)
		{
			int i = IndexOf(key);
			if (i == ITEM_NOT_FOUND)
			{
				return false;
			}

			bool result = _innerDictionary.Remove(key);
			_innerList.RemoveAt(i);
			return result;
		}

		/// <summary>
		/// Removes an object from the System.Collections.IList at the specified index
		/// </summary>
		/// <param name="index">The zero-based index of the item to remove</param>
		/// <exception cref="ArgumentOutOfRangeException">index is less than 0 or index is equal to or greater than Count.</exception>
		public void RemoveAt(int index)
		{
			if (index < 0 || index >= Count)
			{
				throw new ArgumentOutOfRangeException("index");
			}

			var item = _innerList[index];
			_innerDictionary.Remove(item.Key);
			_innerList.RemoveAt(index);
		}


		/// <summary>
		/// Sets the capacity of the ordered storage to the actual number of elements, if that number is less than a threshold value.
		/// </summary>
		public void TrimExcess()
		{
			_innerList.TrimExcess();
		}


		/// <summary>
		/// Sets the capacity of the ordered storage to the actual number of elements, if that number is less than a threshold value.
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">capacity is less than Count</exception>
		public void TrimExcess(int capacity)
		{
			if (capacity < Count)
			{
				throw new ArgumentOutOfRangeException("capacity");
			}

			_innerList.TrimExcess();
		}


		/// <summary>
		/// Gets the value associated with the specified key
		/// </summary>
		/// <param name="key">The key of the value to get</param>
		/// <param name="value">When this method returns, contains the value associated with the specified key, if the key is found; otherwise, the default value for the type of the value parameter. This parameter is passed uninitialized.</param>
		/// <returns>true if the OrderedDictionary contains an element with the specified key; otherwise, false</returns>
		public bool TryGetValue(TKey key, out TValue value)
		{
			return _innerDictionary.TryGetValue(key, out value);
		}


		/// <summary>
		/// Gets or sets the value associated with the specified key
		/// </summary>
		/// <param name="key">The key of the value to get or set.</param>
		/// <exception cref="ArgumentNullException">key is null</exception>
		/// <exception cref="KeyNotFoundException">The property is retrieved and key does not exist in the collection</exception>
		public TValue this[TKey key]
		{
			get
			{
				if (key == null)
				{
					throw new ArgumentNullException("key");
				}

				return _innerDictionary[key];
			}
			set
			{
				if (key == null)
				{
					throw new ArgumentNullException("key");
				}

				// TryGetValue is the Option-returning helper from Rebex.Utils. The branch only
				// checks whether the key is present.
				if (_innerDictionary.TryGetValue(key).IsSome)
				{
					// An existing key keeps its position and gets a new pair. A new key is
					// appended at the end.
					var i = IndexOf(key);
					_innerList[i] = new KeyValuePair<TKey, TValue>(key, value);
				}
				else
				{
					_innerList.Add(new KeyValuePair<TKey, TValue>(key, value));
				}

				// Also serves as the insert for a new key, because the Dictionary indexer adds
				// keys that are missing.
				_innerDictionary[key] = value;
			}
		}


		// Returns a collection representing the keys in this OrderedDictionary.  The order
		// of the keys in the KeyCollection matches the order they were added
		// into the OrderedDictionary
		/// <summary>
		/// Gets an ICollection containing the keys of the OrderedDictionary
		/// </summary>
		public KeyCollection Keys
		{
			get
			{
				_keyCollection = _keyCollection ?? new KeyCollection(this);

				return _keyCollection;
			}
		}

		ICollection<TKey> IDictionary<TKey, TValue>.Keys
		{
			get { return Keys; }
		}

		ICollection IDictionary.Keys
		{
			// Returns the ordered key view, so its order matches the values view.
			get { return Keys; }
		}

		// Returns a collection representing the values in this OrderedDictionary.
		// The order of the values in the ValuesCollection will always
		// match the order of their associated keys in the KeysCollection.
		/// <summary>
		/// Gets an ICollection containing the values in the OrderedDictionary
		/// </summary>
		public ValueCollection Values
		{
			get
			{
				_valueCollection = _valueCollection ?? new ValueCollection(this);

				return _valueCollection;
			}
		}

		ICollection<TValue> IDictionary<TKey, TValue>.Values
		{
			get { return Values; }
		}

		/// <summary>
		/// Returns the <see cref="KeyValuePair{TKey,TValue}"/> at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index of the pair in the <see cref="OrderedDictionary{TKey,TValue}"/>.</param>
		public KeyValuePair<TKey, TValue> GetAt(int index)
		{
			// No separate check. An out-of-range index throws ArgumentOutOfRangeException from the
			// list.
			return _innerList[index];
		}


		// Inserts a key into a particular location in the OrderedDictionary
		/*=========================================================================
		** Inserts a key/value pair into this OrderedDictionary at a particular index.
		** We don't allow inserting a pair that is already in the OrderedDictionary.
		********
		** Exceptions: ArgumentNullException if key == null.  ArgumentException if
		**  key is already in our OrderedDictionary.
		=========================================================================*/
		/// <summary>
		/// Inserts a key/value pair into this OrderedDictionary at a particular index
		/// </summary>
		/// <param name="index"></param>
		/// <param name="key"></param>
		/// <param name="value"></param>
		/// <exception cref="ArgumentOutOfRangeException"></exception>
		/// <exception cref="ArgumentNullException"></exception>
		/// <exception cref="ArgumentException"></exception>
		public void Insert(int index, TKey key, TValue value)
		{
			if (key == null)
			{
				throw new ArgumentNullException("key");
			}

			// An index equal to Count is allowed and appends at the end.
			if (index < 0 || index > Count)
			{
				throw new ArgumentOutOfRangeException("index");
			}

			// Checked before either store changes, so a duplicate key leaves both untouched.
			if (ContainsKey(key))
			{
				throw new ArgumentException("key");
			}

			var item = new KeyValuePair<TKey, TValue>(key, value);
			_innerDictionary.Add(key, value);
			_innerList.Insert(index, item);
		}


		/// <summary>
		/// Attempts to adds a key/value pair into this OrderedDictionary
		/// </summary>
		/// <returns>A boolean representing if the addition was successful or not</returns>
		/// <exception cref="ArgumentNullException">key is null</exception>
		public bool TryAdd(TKey key, TValue value)
		{
			if (key == null)
			{
				throw new ArgumentNullException("key");
			}

			if (ContainsKey(key))
			{
				return false;
			}

			// In this method the list is updated before the dictionary. That is safe only because
			// the key was checked just above.
			var item = new KeyValuePair<TKey, TValue>(key, value);

			_innerList.Add(item);
			_innerDictionary.Add(key, value);

			return true;
		}

		int IList<KeyValuePair<TKey, TValue>>.IndexOf(KeyValuePair<TKey, TValue> item)
		{
			// as we don't allow null keys we can return simply -1 not found
			// instead of null reference exception
			if (item.Key == null)
			{
				return ITEM_NOT_FOUND;
			}

			int index = IndexOf(item.Key);

			if (index == ITEM_NOT_FOUND)
			{
				return ITEM_NOT_FOUND;
			}

			// A pair counts as found only when both the key and the value match. A key match with
			// a different value gives -1.
			if (!EqualityComparer<TValue>.Default.Equals(_innerList[index].Value, item.Value))
			{
				return ITEM_NOT_FOUND;
			}

			return index;
		}

		void IList<KeyValuePair<TKey, TValue>>.Insert(int index, KeyValuePair<TKey, TValue> item)
		{
			Insert(index, item.Key, item.Value);
		}

		KeyValuePair<TKey, TValue> IList<KeyValuePair<TKey, TValue>>.this[int index]
		{
			get
			{
				return GetAt(index);
			}
			set
			{
				SetAt(index, value.Key, value.Value);
			}
		}

		bool IList.IsFixedSize
		{
			get { return ((IList)_innerList).IsFixedSize; }
		}

		void IList.Insert(int index, object value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}

			// Requires the exact boxed type KeyValuePair<TKey, TValue>. Other pair types and
			// subclasses are rejected.
			if (value.GetType() != typeof(KeyValuePair<TKey, TValue>))
			{
				throw new ArgumentException("value");
			}

			var tuple = (KeyValuePair<TKey, TValue>)value;
			Insert(index, tuple.Key, tuple.Value);
		}

		void IList.Remove(object value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			if (value.GetType() != typeof(KeyValuePair<TKey, TValue>))
			{
				throw new ArgumentException("value");
			}

			((ICollection<KeyValuePair<TKey, TValue>>)this).Remove((KeyValuePair<TKey, TValue>)value);
		}

		int IList.Add(object value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			if (value.GetType() != typeof(KeyValuePair<TKey, TValue>))
			{
				throw new ArgumentException("value");
			}

			var tuple = (KeyValuePair<TKey, TValue>)value;

			((ICollection<KeyValuePair<TKey, TValue>>)this).Add(tuple);
			// here we have to return index instead of count
			return IndexOf(tuple.Key);
		}

		bool IList.Contains(object value)
		{
			if (value == null || value.GetType() != typeof(KeyValuePair<TKey, TValue>))
			{
				return false;
			}

			var tuple = (KeyValuePair<TKey, TValue>)value;

			if (tuple.Key == null)
			{
				return false;
			}

			return ((ICollection<KeyValuePair<TKey, TValue>>)this).Contains(tuple);
		}

		int IList.IndexOf(object value)
		{
			if (value == null || value.GetType() != typeof(KeyValuePair<TKey, TValue>))
			{
				return ITEM_NOT_FOUND;
			}

			var tuple = (KeyValuePair<TKey, TValue>)value;

			return ((IList<KeyValuePair<TKey, TValue>>)this).IndexOf(tuple);
		}

		object IList.this[int index]
		{
			get
			{
				return ((IList<KeyValuePair<TKey, TValue>>)this)[index];
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				if (value.GetType() != typeof(KeyValuePair<TKey, TValue>))
				{
					throw new ArgumentException("value");
				}

				var tuple = (KeyValuePair<TKey, TValue>)value;
				((IList<KeyValuePair<TKey, TValue>>)this)[index] = tuple;
			}
		}

		/// <summary>
		/// Enumerates the elements of a OrderedDictionary.
		/// </summary>
		/// <exception cref="InvalidOperationException">The collection was modified during enumeration.</exception>
		public struct Enumerator : IEnumerator<KeyValuePair<TKey, TValue>>, IDictionaryEnumerator
		{
			[ReadOnlyField]
			private IEnumerator<KeyValuePair<TKey, TValue>> _listEnumerator;

			/// <summary>
			/// Initializes a new instance of the OrderedDictionary.Enumerator struct over the key-value pairs in the sequence
			/// </summary>
			public Enumerator(List<KeyValuePair<TKey, TValue>> values)
			{
				_listEnumerator = values.GetEnumerator();
			}

			/// <summary>
			/// Releases all resources used by this object
			/// </summary>
			public void Dispose()
			{
				_listEnumerator.Dispose();
			}

			/// <summary>
			/// Advances the enumerator to the next item
			/// </summary>
			/// <returns></returns>
			public bool MoveNext()
			{
				return _listEnumerator.MoveNext();
			}

			/// <summary>
			/// Not supported.
			/// </summary>
			/// <exception cref="NotSupportedException" />
			public void Reset()
			{
				// Reset is refused on purpose. The boxed list enumerator is never restarted.
				throw new NotSupportedException();
			}

			/// <summary>
			/// Gets the element at the current position of the enumerator
			/// </summary>
			public KeyValuePair<TKey, TValue> Current
			{
				get
				{
					return _listEnumerator.Current;
				}
			}

			object IEnumerator.Current
			{
				get { return Current; }
			}

			/// <summary>
			/// Gets the current key in the iteration
			/// </summary>
			public object Key
			{
				get
				{
					return _listEnumerator.Current.Key;
				}
			}

			/// <summary>
			/// Returns the current value in the iteration
			/// </summary>
			public object Value
			{
				get
				{
					return _listEnumerator.Current.Value;
				}
			}

			/// <summary>
			/// Gets both the current key and the current value
			/// </summary>
			public DictionaryEntry Entry
			{
				get
				{
					return new DictionaryEntry(Key, Value);
				}
			}
		}


		/// <summary>
		/// Represents the collection of values stored in a <see cref="OrderedDictionary{TKey,TValue}"/> collection
		/// </summary>
		public class ValueCollection : IList<TValue>, IList
		{
			/// <summary>
			/// Views read the parent's list on every call, so they reflect later changes and take
			/// no copy.
			/// </summary>
			private readonly OrderedDictionary<TKey, TValue> _parentDictionary;

			internal ValueCollection(OrderedDictionary<TKey, TValue> parentDictionary)
			{
				_parentDictionary = parentDictionary;
			}


			void ICollection.CopyTo(Array array, int index)
			{
				if (array == null)
				{
					throw new ArgumentNullException("array");
				}
				// Multidimensional arrays are rejected before the element type is tested.
				if (array.GetType().GetArrayRank() != 1)
				{
					throw new ArgumentException("array");
				}

				TValue[] valueArray = array as TValue[];
				if (valueArray != null)
				{
					((ICollection<TValue>)this).CopyTo(valueArray, index);
				}
				else
				{
					var objectArray = array as object[];
					if (objectArray == null)
					{
						throw new ArgumentException("array");
					}

					var innerList = _parentDictionary._innerList;
					var j = index;

					for (int i = 0; i < innerList.Count; i++)
					{
						// This path checks no bounds. A short object[] throws
						// IndexOutOfRangeException partway through and leaves the earlier slots
						// already written.
						objectArray[j++] = innerList[i].Value;
					}
				}
			}

			/// <summary>
			/// Gets the number of elements contained in the collection
			/// </summary>
			public int Count
			{
				get { return _parentDictionary.Count; }
			}

			object ICollection.SyncRoot
			{
				get { return ((ICollection)_parentDictionary).SyncRoot; }
			}

			bool ICollection.IsSynchronized
			{
				get { return false; }
			}


			/// <summary>
			/// Gets an enumerator that iterates through the collection
			/// </summary>
			/// <returns></returns>
			public Enumerator GetEnumerator()
			{
				return new Enumerator(_parentDictionary._innerList);
			}

			IEnumerator<TValue> IEnumerable<TValue>.GetEnumerator()
			{
				return GetEnumerator();
			}

			IEnumerator IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}


			void ICollection<TValue>.Add(TValue item)
			{
				throw new NotSupportedException();
			}


			int IList.Add(object value)
			{
				throw new NotSupportedException();
			}

			bool IList.Contains(object value)
			{
				// Value types must match TValue exactly. A null value is passed on and compared as
				// default(TValue).
				if ((value != null) && (value.GetType() != typeof(TValue)))
				{
					return false;
				}

				return ((ICollection<TValue>)this).Contains((TValue)value);
			}

			void IList.Clear()
			{
				throw new NotSupportedException();
			}


			int IList.IndexOf(object value)
			{
				if ((value != null) && (value.GetType() != typeof(TValue)))
				{
					return ITEM_NOT_FOUND;
				}

				return ((IList<TValue>)this).IndexOf((TValue)value);
			}

			void IList.Insert(int index, object value)
			{
				throw new NotSupportedException();
			}

			void IList.Remove(object value)
			{
				throw new NotSupportedException();
			}

			void IList.RemoveAt(int index)
			{
				throw new NotSupportedException();
			}


			object IList.this[int index]
			{
				get
				{
					return _parentDictionary._innerList[index].Value;
				}
				set
				{
					throw new NotSupportedException();
				}
			}


			bool IList.IsReadOnly
			{
				get { return true; }
			}

			bool IList.IsFixedSize
			{
				get { return false; }
			}


			void ICollection<TValue>.Clear()
			{
				throw new NotSupportedException();
			}


			/// <summary>
			/// Determines whether the element is in the <see cref="OrderedDictionary{TKey,TValue}.ValueCollection"/>
			/// </summary>
			/// <param name="item">The object to locate in the <see cref="OrderedDictionary{TKey,TValue}.ValueCollection"/></param>
			/// <returns>true if the item is found in the <see cref="OrderedDictionary{TKey,TValue}"/>; otherwise, false</returns>
			bool ICollection<TValue>.Contains(TValue item)
			{
				// Linear scan using the default value comparer. Duplicate values are allowed, so
				// the first match wins.
				return ((IList<TValue>)this).IndexOf(item) > ITEM_NOT_FOUND;
			}

			/// <summary>
			/// Copies the elements of the <see cref="OrderedDictionary{TKey,TValue}.ValueCollection"/> to an <see cref="Array"/>, starting at a particular <see cref="Array"/> index
			/// </summary>
			/// <exception cref="ArgumentNullException">array is null</exception>
			/// <exception cref="ArgumentOutOfRangeException">arrayIndex is less than 0 or arrayIndex is greater than the Length of array</exception>
			/// <exception cref="ArgumentException">The number of elements in the source <see cref="ICollection{T}"/> is greater than the available space from arrayIndex to the end of the destination array</exception>
			public void CopyTo(TValue[] array, int arrayIndex)
			{
				if (array == null)
				{
					throw new ArgumentNullException("array");
				}

				if ((arrayIndex < 0) || (arrayIndex > array.Length))
				{
					throw new ArgumentOutOfRangeException("arrayIndex");
				}

				// Checks for enough room before writing, so a too-small array leaves the
				// destination unchanged.
				if (array.Length - arrayIndex < Count)
				{
					throw new ArgumentException("array");
				}

				int count = arrayIndex;
				var innerList = _parentDictionary._innerList;

				for (int i = 0; i < innerList.Count; i++)
				{
					array[count++] = innerList[i].Value;
				}
			}


			bool ICollection<TValue>.Remove(TValue item)
			{
				throw new NotSupportedException();
			}


			/// <summary>
			/// Gets a value indicating whether the collection is read-only
			/// </summary>
			bool ICollection<TValue>.IsReadOnly
			{
				get { return true;  }
			}



			/// <summary>
			/// Determines the index of a specific item in the <see cref="OrderedDictionary{TKey,TValue}.ValueCollection"/>
			/// </summary>
			/// <param name="item">The item to get the index to in the <see cref="OrderedDictionary{TKey,TValue}.ValueCollection"/></param>
			/// <returns></returns>
			int IList<TValue>.IndexOf(TValue item)
			{
				var innerList = _parentDictionary._innerList;
				// Values use the default comparer for TValue. Only keys use the comparer supplied
				// to the dictionary.
				var keyComparer = EqualityComparer<TValue>.Default;

				for (int i = 0; i < _parentDictionary.Count; i++)
				{
					if (keyComparer.Equals(innerList[i].Value, item))
					{
						return i;
					}
				}

				return ITEM_NOT_FOUND;
			}

			void IList<TValue>.Insert(int index, TValue item)
			{
				throw new NotSupportedException();
			}

			void IList<TValue>.RemoveAt(int index)
			{
				throw new NotSupportedException();
			}



			TValue IList<TValue>.this[int index]
			{
				get
				{
					return _parentDictionary._innerList[index].Value;
				}
				set
				{
					throw new NotSupportedException();
				}
			}


			/// <summary>
			/// Enumerates the elements of a <see cref="OrderedDictionary{TKey,TValue}.ValueCollection"/>.
			/// </summary>
			/// <exception cref="InvalidOperationException">The collection was modified during enumeration.</exception>
			public struct Enumerator : IEnumerator<TValue>, IEnumerator
			{
				[ReadOnlyField]
				private IEnumerator<KeyValuePair<TKey, TValue>> _listEnumerator;

				/// <summary>
				/// Initializes a new instance of the OrderedDictionary.ValueCollection.Enumerator struct over the values in the sequence
				/// </summary>
				public Enumerator(List<KeyValuePair<TKey, TValue>> values)
				{
					_listEnumerator = values.GetEnumerator();
				}

				/// <summary>
				/// Releases all resources used by this object
				/// </summary>
				public void Dispose()
				{
					_listEnumerator.Dispose();
				}

				/// <summary>
				/// Advances the enumerator to the next item
				/// </summary>
				/// <returns></returns>
				public bool MoveNext()
				{
					return _listEnumerator.MoveNext();
				}


				/// <summary>
				/// Not supported.
				/// </summary>
				/// <exception cref="NotSupportedException" />
				public void Reset()
				{
					throw new NotSupportedException();
				}


				/// <summary>
				/// Gets the element at the current position of the enumerator
				/// </summary>
				public TValue Current
				{
					get
					{
						return _listEnumerator.Current.Value;
					}
				}

				object IEnumerator.Current
				{
					get { return Current; }
				}
			}
		}


		/// <summary>
		/// Represents the collection of keys stored in a <see cref="OrderedDictionary{TKey,TValue}"/> collection
		/// </summary>
		public class KeyCollection : IList<TKey>, IList
		{
			private readonly OrderedDictionary<TKey, TValue> _parentDictionary;

			internal KeyCollection(OrderedDictionary<TKey, TValue> parentDictionary)
			{
				_parentDictionary = parentDictionary;
			}


			/// <summary>
			/// Copies the elements of the <see cref="OrderedDictionary{TKey,TValue}.KeyCollection"/> to an <see cref="Array"/>, starting at a particular <see cref="Array"/> index
			/// </summary>
			/// <exception cref="ArgumentNullException">array is null</exception>
			/// <exception cref="ArgumentException">array is multidimensional or is neither a TKey[] nor an object[]</exception>
			void ICollection.CopyTo(Array array, int index)
			{
				if (array == null)
				{
					throw new ArgumentNullException("array");
				}

				if (array.GetType().GetArrayRank() != 1)
				{
					throw new ArgumentException("array");
				}


				var keyArray = array as TKey[];
				if (keyArray != null)
				{
					((ICollection<TKey>)this).CopyTo(keyArray, index);
				}
				else
				{
					var objects = array as object[];
					if (objects == null)
					{
						throw new ArgumentException("array");
					}

					var innerList = _parentDictionary._innerList;
					int count = index;

					for (int i = 0; i < innerList.Count; i++)
					{
						// Like the value view, this path has no room check, so it may write part
						// of the array before it throws.
						objects[count++] = innerList[i].Key;
					}
				}
			}

			/// <summary>
			/// Gets the number of elements contained in the collection
			/// </summary>
			public int Count
			{
				get { return _parentDictionary.Count; }
			}

			object ICollection.SyncRoot
			{
				get { return ((ICollection)_parentDictionary).SyncRoot; }
			}

			bool ICollection.IsSynchronized
			{
				get { return false; }
			}


			/// <summary>
			/// Gets an enumerator that iterates through the collection
			/// </summary>
			/// <returns></returns>
			public Enumerator GetEnumerator()
			{
				return new Enumerator(_parentDictionary._innerList);
			}

			IEnumerator<TKey> IEnumerable<TKey>.GetEnumerator()
			{
				return GetEnumerator();
			}

			IEnumerator IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}


			void ICollection<TKey>.Add(TKey item)
			{
				throw new NotSupportedException();
			}



			int IList.Add(object value)
			{
				throw new NotSupportedException();
			}

			bool IList.Contains(object value)
			{
				if ((value != null) && (value.GetType() != typeof(TKey)))
				{
					return false;
				}

				return ((ICollection<TKey>)this).Contains((TKey)value);
			}

			void IList.Clear()
			{
				throw new NotSupportedException();
			}

			int IList.IndexOf(object value)
			{
				if ((value != null) && (value.GetType() != typeof(TKey)))
				{
					return ITEM_NOT_FOUND;
				}

				return ((IList<TKey>)this).IndexOf((TKey)value);
			}

			void IList.Insert(int index, object value)
			{
				throw new NotSupportedException();
			}

			void IList.Remove(object value)
			{
				throw new NotSupportedException();
			}

			void IList.RemoveAt(int index)
			{
				throw new NotSupportedException();
			}


			object IList.this[int index]
			{
				get
				{
					return _parentDictionary._innerList[index].Key;
				}
				set
				{
					throw new NotSupportedException();
				}
			}


			bool IList.IsReadOnly
			{
				get { return true; }
			}

			bool IList.IsFixedSize
			{
				get { return false; }
			}


			void ICollection<TKey>.Clear()
			{
				throw new NotSupportedException();
			}


			/// <summary>
			/// Determines whether the element is in the <see cref="OrderedDictionary{TKey,TValue}.KeyCollection"/>
			/// </summary>
			/// <param name="item">The object to locate in the <see cref="OrderedDictionary{TKey,TValue}.KeyCollection"/></param>
			/// <returns>true if the item is found in the <see cref="OrderedDictionary{TKey,TValue}"/>; otherwise, false</returns>
			bool ICollection<TKey>.Contains(TKey item)
			{
				return ((IList<TKey>)this).IndexOf(item) > ITEM_NOT_FOUND;
			}

			/// <summary>
			/// Copies the elements of the <see cref="OrderedDictionary{TKey,TValue}.KeyCollection"/> to an <see cref="Array"/>, starting at a particular <see cref="Array"/> index
			/// </summary>
			/// <exception cref="ArgumentNullException">array is null</exception>
			/// <exception cref="ArgumentOutOfRangeException">arrayIndex is less than 0 or arrayIndex is greater than the Length of array</exception>
			/// <exception cref="ArgumentException">The number of elements in the source ICollection is greater than the available space from arrayIndex to the end of the destination array</exception>
			public void CopyTo(TKey[] array, int arrayIndex)
			{
				if (array == null)
				{
					throw new ArgumentNullException("array");
				}

				if ((arrayIndex < 0) || (arrayIndex > array.Length))
				{
					throw new ArgumentOutOfRangeException("arrayIndex");
				}

				if (array.Length - arrayIndex < Count)
				{
					throw new ArgumentException("array");
				}


				int count = arrayIndex;
				var innerList = _parentDictionary._innerList;

				for (int i = 0; i < innerList.Count; i++)
				{
					array[count++] = innerList[i].Key;
				}
			}


			bool ICollection<TKey>.Remove(TKey item)
			{
				throw new NotSupportedException();
			}


			/// <summary>
			/// Gets a value indicating whether the collection is read-only
			/// </summary>
			bool ICollection<TKey>.IsReadOnly
			{
				get { return true; }
			}

			/// <summary>
			/// Determines the index of a specific item in the <see cref="OrderedDictionary{TKey,TValue}.KeyCollection"/>
			/// </summary>
			/// <param name="item">The item to get the index to in the <see cref="OrderedDictionary{TKey,TValue}.KeyCollection"/></param>
			/// <returns></returns>
			int IList<TKey>.IndexOf(TKey item)
			{
				// Null keys can never be stored, so null returns -1 instead of being passed to the
				// comparer.
				if (item == null)
				{
					return ITEM_NOT_FOUND;
				}

				var innerList = _parentDictionary._innerList;
				var comparer = _parentDictionary._keyComparer;

				for (int i = 0; i < _parentDictionary.Count; i++)
				{
					// Uses the parent's key comparer, so matches agree with key lookups in the
					// parent dictionary.
					if (comparer.Equals(item, innerList[i].Key))
					{
						return i;
					}
				}

				return ITEM_NOT_FOUND;
			}

			void IList<TKey>.Insert(int index, TKey item)
			{
				throw new NotSupportedException();
			}

			void IList<TKey>.RemoveAt(int index)
			{
				throw new NotSupportedException();
			}


			TKey IList<TKey>.this[int index]
			{
				get
				{
					return _parentDictionary._innerList[index].Key;
				}
				set
				{
					throw new NotSupportedException();
				}
			}


			/// <summary>
			/// Enumerates the elements of a <see cref="OrderedDictionary{TKey,TValue}.KeyCollection"/>.
			/// </summary>
			/// <exception cref="InvalidOperationException">The collection was modified during enumeration.</exception>
			public struct Enumerator : IEnumerator<TKey>, IEnumerator
			{
				[ReadOnlyField]
				private IEnumerator<KeyValuePair<TKey, TValue>> _listEnumerator;

				/// <summary>
				/// Initializes a new instance of the OrderedDictionary.KeyCollection.Enumerator struct over the keys in the sequence
				/// </summary>
				public Enumerator(List<KeyValuePair<TKey, TValue>> values)
				{
					_listEnumerator = values.GetEnumerator();
				}

				/// <summary>
				/// Releases all resources used by this object
				/// </summary>
				public void Dispose()
				{
					_listEnumerator.Dispose();
				}

				/// <summary>
				/// Advances the enumerator to the next item
				/// </summary>
				/// <returns></returns>
				public bool MoveNext()
				{
					return _listEnumerator.MoveNext();
				}


				/// <summary>
				/// Not supported.
				/// </summary>
				/// <exception cref="NotSupportedException" />
				public void Reset()
				{
					throw new NotSupportedException();
				}


				/// <summary>
				/// Gets the element at the current position of the enumerator
				/// </summary>
				public TKey Current
				{
					get
					{
						return _listEnumerator.Current.Key;
					}
				}

				object IEnumerator.Current
				{
					get { return Current; }
				}
			}

		}
	}
}
