using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Rebex.Utils
{
    /// <summary>
    /// Lightweight generic list implemented as a struct. Instances of this type have following characteristics:
    /// - is generic on TAllocator type which determines how memory is allocated and freed;
    /// - can work on preallocated memory space, which cannot be grown when its ownership is shared;
    /// - exposes inner memory allocated for efficient direct manipulation (as ArrayView&lt;T&gt;);
    /// - does not ensure thread safety, like standard .NET collection types;
    /// - provides struct enumerator usable by foreach syntax.
    /// </summary>
    /// <typeparam name="T">Type for which uses LightList.</typeparam>
    /// <typeparam name="TAllocator">Allocator used on LightList.</typeparam>
    internal struct LightList<T, TAllocator>: IList<T>
        where TAllocator : struct, IStorageAllocator<T>
    {
        public const int DEFAULT_INITIAL_CAPACITY = 8;
        private const int ITEM_NOT_FOUND = -1;
        private const int INITIAL_CAPACITY = -1;
        private const string LIGHTLIST_UNINITIALIZED_ERROR = "LightList is uninitialized (default instance of a struct).";
        private const string INVALID_RANGE_IN_LIGHT_LIST_ERROR = "Invalid range in LightList.";
        private const string CANNOT_GROW_STORAGE_SHARED_OWNERSHIP_ERROR = "Cannot grow storage due to the 'shared' ownership of the current storage.";

        /// <summary>
        /// Represents actually used storage. This member can be re-allocated during lifetime
        /// of the LightList instance, if _storageOwnershipType is not Shared.
        /// </summary>
        private T[] _storage;

        /// <summary>
        /// Represents size of _storage array.
        /// </summary>
        private int _capacity;

        /// <summary>
        /// Actual length of LightList. This member cannot overflow capacity and cannot be negative.
        /// </summary>
        private int _length;

        /// <summary>
        /// Indicates how ArrayView&lt;&gt; is returned from GetInnerSpan() method is treated.
        /// </summary>
        private ResourceOwnershipType _storageOwnershipType;

        /// <summary>
        /// Indicates that instance was created properly. Default instance of an struct has this member false.
        /// </summary>
        private bool _isInitialized;

        /// <summary>
        /// _capacity starts at -1 so that EnsureCapacity always allocates, even for capacity 0.
        /// Example: new LightList(0) allocates an array of at least 8, because growStorage never
        /// asks for fewer than 8.
        /// </summary>
        public LightList(int capacity)
        {
            if (capacity < 0)
            {
                throw new ArgumentOutOfRangeException("capacity");
            }

            // mark as uninitialized first
            _capacity = INITIAL_CAPACITY;
            _length = 0;
            _storage = null;
            _storageOwnershipType = ResourceOwnershipType.ExclusiveOwner;
            _isInitialized = true;

            EnsureCapacity(capacity);
        }

        /// <summary>
        /// Adopts the given array without copying. Count starts at 0 whatever the array already
        /// holds. With Shared ownership the capacity is fixed at the array length.
        /// </summary>
        public LightList(ArrayView<T> preAllocatedStorage, ResourceOwnershipType preallocatedStorageOwnershipType = ResourceOwnershipType.Shared)
        {
            _storage = preAllocatedStorage.AsArray();
            _capacity = _storage.Length;
            _length = 0;
            _storageOwnershipType = preallocatedStorageOwnershipType;
            _isInitialized = true;
        }

        /// <summary>
        /// Takes the array as a full list with no copy. Count and capacity both equal its length.
        /// </summary>
        private LightList(T[] rangeList)
        {
            _storage = rangeList;
            _capacity = rangeList.Length;
            _length = rangeList.Length;
            _storageOwnershipType = ResourceOwnershipType.ExclusiveOwner;
            _isInitialized = true;
        }

        #region Helper fields and properties

        /// <summary>
        /// Control value for debugging that used instance of LightList was initialized properly.
        /// For example check prior to adding of items to ensure that wanted internal capacity
        /// of LightList is ensured - default instance LightList wont resize because is uninitialized.
        /// </summary>
        public int Capacity
        {
            get { return _capacity; }
        }

        public int Count
        {
            get { return _length; }
        }

        /// <summary>
        /// Control member that can be used to check whether LightList used was
        /// initialized correctly and with expected capacity.
        /// </summary>
        public bool IsUninitialized
        {
            get { return !_isInitialized; }
        }

        public ResourceOwnershipType InnerSpanOwnerShipType
        {
            get { return _storageOwnershipType; }
        }

        #endregion

        #region IList<T> Indexers and Methods

        /// <summary>
        /// Gets or sets the element at specified index. Raises exception for invalid index param.
        /// </summary>
        /// <exception cref="IndexOutOfRangeException"/>
        public T this[int index]
        {
            // Bounded by Count, not Capacity, so slots past the last item cannot be read.
            get
            {
                throwIndexOutOfRangeException(index);
                return _storage[index];
            }
            set
            {
                throwIndexOutOfRangeException(index);
                _storage[index] = value;
            }
        }

        /// <summary>
        /// Adds an item to the System.Collections.Generic.ICollection&lt;T&gt;.
        /// </summary>
        /// <param name="item">The object to add to the System.Collections.Generic.ICollection&lt;T&gt;.</param>
        public void Add(T item)
        {
            // A full list doubles its capacity before writing. Example: with 8 of 8 used, the next
            // Add grows the array to 16. Shared storage throws here instead.
            growStorageIfNeeded();
            _storage[_length++] = item;
        }

        /// <summary>
        /// Adds a collection of items one by one.
        /// </summary>
        /// <param name="items"></param>
        public void AddRange(IEnumerable<T> items)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }

            foreach (var item in items)
            {
                Add(item);
            }
        }

        public void AddRange(ArrayView<T> items)
        {
            // The view is compared with a null array through its conversion from T[].
            if (items == (T[])null) // silly check to avoid import of ReSharper JetBrains annotations for the only one case.
            {
                throw new ArgumentNullException("items");
            }

            // Grows to exactly the required size, not by doubling, then copies the whole view in
            // one step. Example: 5 items plus 10 needs 15, and capacity becomes at least 15.
            int lenghtAfterOperation = _length + items.Length;
            EnsureCapacity(lenghtAfterOperation);
            items.CopyTo(_storage.Slice(_length));
            _length += items.Length;
        }

        /// <summary>
        /// Overload to BinarySearch() method able to be called from LightList directly.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "item", Justification = "Allowed for generic types")]
        public int BinarySearch(T item)
        {
            return BinarySearch(0, _length, item, null);
        }

        /// <summary>
        /// Overload to BinarySearch() method able to be called from LightList directly.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="comparer"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "item", Justification = "Allowed for generic types")]
        public int BinarySearch(T item, IComparer<T> comparer)
        {
            return BinarySearch(0, _length, item, comparer);
        }

        /// <summary>
        /// Overload to BinarySearch() method able to be called from LightList directly.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="count"></param>
        /// <param name="item"></param>
        /// <param name="comparer"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "item", Justification = "Allowed for generic types")]
        public int BinarySearch(int index, int count, T item, IComparer<T> comparer)
        {
            if (index < 0)
            {
                throw new ArgumentOutOfRangeException("index");
            }

            if (count < 0)
            {
                throw new ArgumentOutOfRangeException("count");
            }

            // The range must lie within Count and already be sorted. A negative result is the
            // bitwise complement of the insertion point, as Array.BinarySearch returns.
            if (index + count > _length)
            {
                throw new ArgumentException(INVALID_RANGE_IN_LIGHT_LIST_ERROR);
            }
            IComparer<T> elementComparer = comparer ?? Comparer<T>.Default;
            return Array.BinarySearch(_storage, index, count, item, elementComparer);
        }

        /// <summary>
        /// Resets the LightList to initial state with empty and fully allocated array.
        /// </summary>
        public void Clear()
        {
            // Clears the whole array, not only the used part, so no slot keeps references. The
            // array and its capacity are kept.
            if (_storage != null)
            {
                Array.Clear(_storage, 0, _storage.Length);
            }
            _length = 0;
        }

        /// <summary>
        /// Determines whether an element is in the LightList.
        /// </summary>
        /// <param name="item"></param>
        /// <returns>true if item found in whole LightList, false otherwise.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "item", Justification = "Allowed for generic types")]
        public bool Contains(T item)
        {
            // Searches only the first Count slots, so old values in unused slots are never
            // matched.
            return (_storage != null && Array.IndexOf(_storage, item, 0, _length) > ITEM_NOT_FOUND);
        }

        public void CopyTo(T[] array)
        {
            CopyTo(array, 0);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            CopyTo(0, array, arrayIndex, _length);
        }

        /// <exception cref="ArgumentNullException"/>
        /// <exception cref="ArgumentOutOfRangeException"/>
        /// <exception cref="ArgumentException"/>
        public void CopyTo(int index, T[] array, int arrayIndex, int count)
        {
            if (array == null)
            {
                throw new ArgumentNullException("array");
            }

            if (index < 0)
            {
                throw new ArgumentOutOfRangeException("index");
            }

            if (count < 0)
            {
                throw new ArgumentOutOfRangeException("count");
            }

            if (arrayIndex < 0)
            {
                throw new ArgumentOutOfRangeException("arrayIndex");
            }

            // Index 0 is accepted on an empty list, so copying 0 items from an empty list
            // succeeds.
            if ((index > _length - 1) && (_length != 0))
            {
                throw new ArgumentException("index");
            }

            if ((index + count) > _length)
            {
                throw new ArgumentException("index + count");
            }
            Array.Copy(_storage, index, array, arrayIndex, count);
        }

        /// <summary>
        /// Forcefully increases the size of inner span and returns actual capacity of inner span.
        /// </summary>
        public int EnsureCapacity(int capacity)
        {
            // Never shrinks. Returns the actual capacity, which can exceed the request when the
            // allocator hands back a larger array.
            if (_capacity < capacity)
            {
                growStorage(capacity);
            }
            return _capacity;
        }

        /// <summary>
        /// Returns enumerator over all items (not over whole storage).
        /// </summary>
        /// <returns>Light list enumerator over all items.</returns>
        public LightListEnumerator GetEnumerator()
        {
            // The enumerator captures the array and Count as they are now. Later Adds that
            // reallocate, or removals, are not seen and are not detected.
            return new LightListEnumerator(_storage, _length);
        }

        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int", Justification = "Required by List<T> conversion to LightList")]
        public LightList<T, TAllocator> GetRange(int index, int count)
        {
            // Copies the range into a new array owned by the new list. That array did not come
            // from TAllocator.
            return new LightList<T, TAllocator>(_storage.Slice(index, count).ToArray());
        }

        /// <summary>
        /// Returns the index of the first occurrence of item in the LightList or -1 if not found.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException"/>
        /// <exception cref="IndexOutOfRangeException"/>
        /// <exception cref="ArgumentException"/>
        /// <exception cref="RankException"/>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "item", Justification = "Allowed for generic types")]
        public int IndexOf(T item)
        {
            return IndexOf(item, 0);
        }

        ///<exception cref="ArgumentOutOfRangeException"/>
        ///<exception cref="IndexOutOfRangeException"/>
        ///<exception cref="ArgumentException"/>
        ///<exception cref="ArgumentNullException"/>
        ///<exception cref="RankException"/>
        ///<exception cref="InvalidCastException"/>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "item", Justification = "Allowed for generic types")]
        public int IndexOf(T item, int index)
        {
            // Searches from index to the end of the used items. Example: Count 10 and index 4
            // gives a count of 6.
            return IndexOf(item, index, _length - index);
        }

        /// <exception cref="ArgumentOutOfRangeException"/>
        /// <exception cref="IndexOutOfRangeException"/>
        /// <exception cref="ArgumentException"/>
        /// <exception cref="RankException"/>
        /// <exception cref="InvalidCastException"/>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "item", Justification = "Allowed for generic types")]
        public int IndexOf(T item, int index, int count)
        {
            if ((index + count) > _length)
            {
                throw new ArgumentOutOfRangeException("index + count");
            }

            return Array.IndexOf(_storage, item, index, count);
        }


        ///<exception cref="ArgumentOutOfRangeException"/>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "item", Justification = "Allowed for generic types")]
        public void Insert(int index, T item)
        {
            if ((index < 0) || (index > _length))
            {
                throw new ArgumentOutOfRangeException("index");
            }

            if (index == _length)
            {
                Add(item);
                return;
            }

            // Grow first, so the shift below has room for one more slot. Shift the tail right by
            // one, then write. Example: Count 3 and insert at 1 moves items 1..2 to 2..3.
            growStorageIfNeeded();
            Array.Copy(_storage, index, _storage, index + 1, _length - index);
            _length++;
            _storage[index] = item;
        }

        /// <exception cref="ArgumentOutOfRangeException"/>
        /// <exception cref="ArgumentNullException"/>
        public void InsertRange(int index, IEnumerable<T> collection)
        {
            if ((index < 0) || (index > _length))
            {
                throw new ArgumentOutOfRangeException("index");
            }

            if (collection == null)
            {
                throw new ArgumentNullException("collection");
            }

            // The collection is enumerated twice, once to count and once to copy, so it must yield
            // the same items both times.
            int itemsCount = collection.Count();
            if (itemsCount == 0)
            {
                return;
            }

            EnsureCapacity(_length + itemsCount);

            // Opens a gap of itemsCount slots at index. The shifted tail ends at the new Count.
            Array.Copy(_storage, index, _storage, index + itemsCount, _length - index);
            int lastIndex = index;
            foreach (var item in collection)
            {
                _storage[lastIndex++] = item;
            }

            _length += itemsCount;
        }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "item", Justification = "Allowed for generic types")]
        public int LastIndexOf(T item)
        {
            // Searches backward from the last item over all items.
            return LastIndexOf(item, _length - 1, _length);
        }

        ///<exception cref="ArgumentOutOfRangeException"/>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "item", Justification = "Allowed for generic types")]
        public int LastIndexOf(T item, int index)
        {
            // Covers items 0..index. Example: index 4 searches 5 items.
            return LastIndexOf(item, index, index + 1);
        }

        ///<exception cref="ArgumentOutOfRangeException"/>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "item", Justification = "Allowed for generic types")]
        public int LastIndexOf(T item, int index, int count)
        {
            // An empty list returns -1 before any argument is checked.
            if (_length == 0)
            {
                return ITEM_NOT_FOUND;
            }

            if (index < 0)
            {
                throw new ArgumentOutOfRangeException("index");
            }

            if (count < 0)
            {
                throw new ArgumentOutOfRangeException("count");
            }

            // The backward range index-count+1 .. index must not start below 0.
            if (count > index + 1)
            {
                throw new ArgumentOutOfRangeException("count, index");
            }

            return Array.LastIndexOf(_storage, item, index, count);
        }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "item", Justification = "Allowed for generic types")]
        public bool Remove(T item)
        {
            int index = IndexOf(item);
            if (index == ITEM_NOT_FOUND)
            {
                return false;
            }
            RemoveAt(index);
            return true;
        }

        ///<exception cref="ArgumentOutOfRangeException"/>
        public void RemoveAt(int index)
        {
            if ((index < 0) || (index >= _length))
            {
                throw new ArgumentOutOfRangeException("index");
            }

            // Removing the last item only shrinks Count. The slot keeps its old value until it is
            // overwritten or Clear runs.
            if (index == _length - 1)
            {
                _length--;
                return;
            }

            Array.Copy(_storage, index + 1, _storage, index, _length - index - 1);
            _length--;
        }

        /// <exception cref="ArgumentOutOfRangeException"/>
        /// <exception cref="ArgumentException"/>
        public void RemoveRange(int index, int count)
        {
            if (index < 0)
            {
                throw new ArgumentOutOfRangeException("index");
            }

            if (count < 0)
            {
                throw new ArgumentOutOfRangeException("count");
            }

            if (index + count > _length)
            {
                throw new ArgumentException(INVALID_RANGE_IN_LIGHT_LIST_ERROR);
            }
            // Example: Count 6 and RemoveRange(1, 2) moves items 3..5 down to 1..3 and leaves
            // Count at 4.
            Array.Clear(_storage, index, count);
            Array.Copy(_storage, index + count, _storage, index, _length - index - count);
            _length -= count;
        }

        /// <exception cref="RankException"/>
        public void Reverse()
        {
            Array.Reverse(_storage, 0, _length);
        }

        /// <exception cref="ArgumentOutOfRangeException"/>
        ///<exception cref="ArgumentException"/>
        ///<exception cref="RankException"/>
        public void Reverse(int index, int count)
        {
            if (index < 0)
            {
                throw new ArgumentOutOfRangeException("index");
            }

            if (count < 0)
            {
                throw new ArgumentOutOfRangeException("count");
            }

            if ((index + count) > _length)
            {
                throw new ArgumentException("index + count");
            }
            Array.Reverse(_storage, index, count);
        }

        /// <exception cref="ArgumentOutOfRangeException"/>
        /// <exception cref="ArgumentException"/>
        /// <exception cref="RankException"/>
        public void Sort(int index, int count, IComparer<T> comparer)
        {
            if (index < 0)
            {
                throw new ArgumentOutOfRangeException("index");
            }

            if (count < 0)
            {
                throw new ArgumentOutOfRangeException("count");
            }

            if ((index + count) > _length)
            {
                throw new ArgumentException("index + count");
            }
            if (_storage != null)
            {
                Array.Sort(_storage, index, count, comparer);
            }
        }

        /// <exception cref="InvalidOperationException"/>
        public void Sort(IComparer<T> comparer)
        {
            if (_storage != null)
            {
                Array.Sort(_storage, 0, _length, comparer);
            }
        }

        /// <exception cref="InvalidOperationException"/>
        public void Sort()
        {
            if (_storage != null)
            {
                Array.Sort(_storage, 0, _length);
            }
        }

        /// <summary>
        /// Deliberately does nothing. Storage is never shrunk.
        /// </summary>
        public void TrimExcess()
        {
        }

        #endregion

        #region LightList specific methods

        /// <summary>
        /// Returns native storage (ArrayView&lt;&gt;) which was allocated implicitly or using the TAllocator.
        /// Results of such call is coupled with InnerSpanOwnerShipType member which indicates how is result treated.
        /// </summary>
        /// <remarks>
        /// If InnerSpanOwnerShipType is Shared, no action is required from user.
        /// In case the result ResourceOwnershipType is ExclusiveOwner, it is responsibility of the caller
        /// to call Dispose() on result, to avoid memory leaks.
        /// </remarks>
        public ArrayView<T> GetInnerSpan()
        {
            return _storage;
        }

        public ArrayView<T> GetInnerArrayView()
        {
            return _storage;
        }

        /// <summary>
        /// A list without storage yields an empty view rather than failing.
        /// </summary>
        public ArrayView<T> GetElementsSpan()
        {
            if (_storage != null)
            {
                return Slice(0, _length);
            }
            return ArrayView<T>.Empty;
        }

        public ArrayView<T> GetElementsArrayView()
        {
            return GetElementsSpan();
        }

        /// <summary>
        /// Returns inner span by the same way as is GetInnerSpan but resets whole class's state to initial (empty)
        /// so returns owner ship to user. This function returns whole inner array (like GetInnerSpan)
        /// NOT only used part of the array (as GetElementsSpan method does).
        /// </summary>
        public ArrayView<T> GetAndDisownInnerSpan()
        {
            var tmpReturnValue = _storage;

            // do not dispose hereunderlying array if using shared storage
            _storage = null;

            _capacity = 0;
            _length = 0;
            _storageOwnershipType = ResourceOwnershipType.ExclusiveOwner;

            return tmpReturnValue;
        }

        /// <summary>
        /// Deallocates the inner span using the TAllocator and resets the instance to zero length and capacity.
        /// Does nothing and returns false if the storage ownership is Shared.
        /// </summary>
        public bool TryReleaseInnerSpan()
        {
            // The reference is kept before clearing so that the array can be handed back to the
            // allocator afterwards.
            var storageTmp = _storage;

            if (_storageOwnershipType == ResourceOwnershipType.Shared)
            {
                return false;
            }

            _storage = null;
            _length = 0;
            _capacity = 0;
            deallocateStorage(storageTmp);
            return true;
        }

        public ArrayView<T> Slice(int offset)
        {
            return _storage.Slice(offset, _length - offset);
        }

        /// <exception cref="ArgumentException"/>
        public ArrayView<T> Slice(int offset, int count)
        {
            if (offset + count > _length)
            {
                throw new ArgumentException("offset + count");
            }
            return _storage.Slice(offset, count);
        }

        /// <summary>
        /// Wrapper around ToArray() method of ArrayView&lt;&gt; struct with used part of internal array.
        /// Copying returns new copied array from elements in range [0, _length), sliced as array, not repling native inner storage!
        /// </summary>
        public T[] ToArray()
        {
            return Slice(0, _length).ToArray();
        }

        /// <summary>
        /// Consumes item as ToArray() method which produces copy and then performs
        /// TryReleaseInnerSpan on underlying array. Ensures that resource safety while maintaining
        /// copying of elements and return owned array. Result is new T[] array, no inner array
        /// is replaced by this operation.
        /// </summary>
        public T[] ToArrayAndReleaseInnerSpan()
        {
            // Copies before releasing, because the release drops the array the copy reads from.
            T[] array = ToArray();
            TryReleaseInnerSpan();
            return array;
        }

        public List<T> ToList()
        {
            return new List<T>(Slice(0, _length));
        }

        /// <summary>
        /// May be used for getting diagnostics information. Hides inner span.
        /// </summary>
        /// <returns>String representation of LightList instance including metadata.</returns>
        public override string ToString()
        {
            return StringUtil.Format("LightList<T, TAllocator> - Capacity: {0}, Count: {1}, InnerSpanOwnerShipType: {2}",
                Capacity, Count, InnerSpanOwnerShipType);
        }

        #endregion

        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            return GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        void ICollection<T>.Add(T item)
        {
            Add(item);
        }

        void ICollection<T>.Clear()
        {
            Clear();
        }

        bool ICollection<T>.Contains(T item)
        {
            return Contains(item);
        }

        void ICollection<T>.CopyTo(T[] array, int arrayIndex)
        {
            CopyTo(array, arrayIndex);
        }

        int ICollection<T>.Count
        {
            get { return Count; }
        }

        bool ICollection<T>.IsReadOnly
        {
            get { return false; }
        }

        bool ICollection<T>.Remove(T item)
        {
            return Remove(item);
        }

        int IList<T>.IndexOf(T item)
        {
            return IndexOf(item);
        }

        void IList<T>.Insert(int index, T item)
        {
            Insert(index, item);
        }

        void IList<T>.RemoveAt(int index)
        {
            RemoveAt(index);
        }

        T IList<T>.this[int index]
        {
            get { return this[index]; }
            set { this[index] = value; }
        }

        private void growStorageIfNeeded()
        {
            // Grows only when full. With capacity 0 the doubled value is 0, and growStorage raises
            // it to 8.
            if (_length == _capacity)
            {
                growStorage(_capacity << 1);
            }
        }

        private void growStorage(int requiredCapacity)
        {
            if (_storageOwnershipType == ResourceOwnershipType.Shared)
            {
                throw new InvalidOperationException(CANNOT_GROW_STORAGE_SHARED_OWNERSHIP_ERROR);
            }

            // Never allocates fewer than 8. Capacity is taken from the returned array, which may
            // be longer than asked.
            int capacity = Math.Max(requiredCapacity, DEFAULT_INITIAL_CAPACITY);
            var allocator = new TAllocator();
            T[] newStorage = allocator.Allocate(capacity).AllocatedArray;
            // Only the used items are copied. The old array goes back to the allocator only when
            // it held items.
            if (_storage != null && _length > 0)
            {
                Array.Copy(_storage, newStorage, _length);
                deallocateStorage(_storage);
            }
            _storage = newStorage;
            _capacity = _storage.Length;
        }

        private static void deallocateStorage(T[] storage)
        {
            var allocator = new TAllocator();
            // The same array is used both as the allocated array and as the record's source.
            allocator.Deallocate(new AllocatorRecord<T>(storage, storage));
        }

        private void throwIndexOutOfRangeException(int index)
        {
            // Throws IndexOutOfRangeException rather than ArgumentOutOfRangeException for indexes
            // outside 0..Count-1.
            if ((index < 0) || (index > _length - 1))
            {
                throw new IndexOutOfRangeException("index");
            }
        }

        /// <summary>
        /// Compiled into calls only in DEBUG builds. In release builds nothing is checked.
        /// </summary>
        [Conditional("DEBUG")]
        private void throwIfUninitialized()
        {
            if (!_isInitialized)
            {
                throw new InvalidOperationException(LIGHTLIST_UNINITIALIZED_ERROR);
            }
        }

        /// <summary>
        /// A struct enumerator, so foreach over a LightList does not allocate. It walks the first
        /// Count slots of the captured array.
        /// </summary>
        public struct LightListEnumerator:  IEnumerator<T>
        {
            private const int BEFORE_START_POSITION = -1;

            [ReadOnlyField]
            private T[] _storage;

            [ReadOnlyField]
            private int _count;

            private int _currentIndex;

            public LightListEnumerator(T[] storage, int count)
            {
                _storage = storage;
                _currentIndex = BEFORE_START_POSITION;
                _count = count;
            }

            public bool MoveNext()
            {
                _currentIndex++;
                return _currentIndex < _count;
            }

            public void Reset()
            {
                // Reset is not supported. Enumerate again through GetEnumerator.
                throw new NotSupportedException();
            }

            public T Current
            {
                get { return _storage[_currentIndex]; }
            }

            object IEnumerator.Current
            {
                get { return Current; }
            }

            public void Dispose()
            {
            }
        }
    }
}
