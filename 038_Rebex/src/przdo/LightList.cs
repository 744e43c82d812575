/*
 * A list of T kept in one array buffer that is allocated and released through the StorageType
 * strategy. Count tracks how many leading slots are in use, and Capacity tracks the buffer length.
 * Adding past capacity goes through GrowIfNeeded or EnsureCapacity into GrowInternal. GrowInternal
 * asks a default StorageType for a larger buffer, copies the items over and releases the old one,
 * but only under Internal ownership; Static and other ownerships throw instead. Buffers are handed
 * out or given back through GetItems, Detach and Clear_GetData. Being a struct, copies of a list
 * share the array until one grows, while each keeps its own Count.
 */
#pragma warning disable CS1591 // disable warning about missing XML documentation comments

// Remove warning about unused variable
#pragma warning disable CS0169
#pragma warning disable 169

#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using Rebex;

#endregion

namespace przdo
{
    /// <summary>
    /// StorageType is only ever used as a fresh default value for each allocation or release, so
    /// any state it holds is not kept between calls.
    /// </summary>
    internal struct LightList<T, StorageType>
        : IList<T>, ICollection<T>, IEnumerable<T>, IEnumerable
        where StorageType : struct, HeapStorage<T>
    {
        #region Definition

        /// <summary>
        /// The smallest buffer GrowInternal allocates: any smaller request is raised to 8, so even
        /// new LightList(0) gets a buffer.
        /// </summary>
        public const int MinBlockSize = 8;

        /// <summary>
        /// The sized constructor starts from this value, which is below any valid size, so its
        /// EnsureCapacity call always allocates, even for size zero.
        /// </summary>
        private const int NoCapacity = -1;
        private const int NotFound = -1;
        private const string UninitializedMessage = "LightList is uninitialized (default instance of a struct).";
        private const string InvalidRangeMessage = "Invalid range in LightList.";
        private const string SharedOwnershipMessage = "Cannot grow storage due to the 'shared' ownership of the current storage.";

        /// <summary>
        /// Slots at and after _itemCount are spare capacity; null for a default instance and after
        /// Detach or Clear_GetData.
        /// </summary>
        private T[] _array;
        /// <summary>
        /// Length of _array, or 0 when there is none; growth checks compare against it instead of
        /// the array.
        /// </summary>
        private int _capacity;
        private int _itemCount;
        /// <summary>
        /// Decides whether GrowInternal may replace the buffer and whether Clear_GetData may
        /// release it.
        /// </summary>
        private MemoryOwnership _ownership;
        /// <summary>
        /// Set by every constructor but false in default(LightList), which lets
        /// IsDefaultCtorInstance and CheckValid spot an uninitialized struct.
        /// </summary>
        private bool _isValid;

        /// <summary>
        /// Always ends with a buffer of at least MinBlockSize slots under Internal ownership; a
        /// negative size is rejected first.
        /// </summary>
        public LightList(int initialSize)
        {
            if (initialSize < 0)
                throw new ArgumentOutOfRangeException("initialSize");

            this._capacity = NoCapacity;
            this._itemCount = 0;
            this._array = null;
            this._ownership = MemoryOwnership.Internal;

            this._isValid = true;

            this.EnsureCapacity(initialSize);
        }

        /// <summary>
        /// The caller's buffer length becomes Capacity and Count starts at zero, so added items
        /// fill the buffer from slot 0; with the default Static ownership the list can never grow
        /// beyond it.
        /// </summary>
        public LightList(GrowableArray<T> items, MemoryOwnership ownership = MemoryOwnership.Static)
        {
            this._array = items.GetArray();
            this._capacity = this._array.Length;
            this._itemCount = 0;
            this._ownership = ownership;

            this._isValid = true;
        }

        /// <summary>
        /// Adopts the array as a full list under Internal ownership; GetRange passes its freshly
        /// copied range here.
        /// </summary>
        private LightList(T[] items)
        {
            this._array = items;
            this._capacity = items.Length;
            this._itemCount = items.Length;
            this._ownership = MemoryOwnership.Internal;

            this._isValid = true;
        }

        /// <summary>
        /// Safe property to check whether this container is not in primary state.
        /// </summary>
        public bool IsDefaultCtorInstance { get { return !this._isValid; } }

        public int Count { get { return this._itemCount; } }

        /// <summary>
        /// Real capacity of the underlying table (unused space included).
        /// </summary>
        public int Capacity { get { return this._capacity; } }

        /// <summary>
        /// Determines whether allocated memory can be freed or grown.
        /// </summary>
        public MemoryOwnership Ownership { get { return this._ownership; } }

        /// <summary>
        /// Both accessors reject indexes outside 0..Count-1, so spare capacity can't be reached
        /// through the indexer.
        /// </summary>
        public T this[int index]
        {
            get
            {
                this.RangeCheck(index);
                return this._array[index];
            }

            set
            {
                this.RangeCheck(index);
                this._array[index] = value;
            }
        }

        #endregion

        #region Mutators

        /// <summary>
        /// GrowIfNeeded runs first so slot _itemCount exists; e.g. with 8 items in 8 slots the
        /// buffer grows to 16 before the ninth item lands in slot 8.
        /// </summary>
        public void Add(T item)
        {
            this.GrowIfNeeded();
            this._array[this._itemCount++] = item;
        }

        /// <summary>
        /// Items are added one at a time, so a long sequence may trigger several doublings.
        /// </summary>
        public void AddRange(IEnumerable<T> collection)
        {
            if(collection == null)
            {
                throw new ArgumentNullException("collection");
            }

            foreach(T item in collection)
            {
                this.Add(item);
            }
        }

        public void AddRange(GrowableArray<T> items)
        {
            // A default GrowableArray is treated as a null argument.
            if(items == default(GrowableArray<T>))
            {
                throw new ArgumentNullException("items");
            }

            int requiredSize = this._itemCount + items.Count;

            // Grows to exactly the needed size (at least MinBlockSize) instead of doubling, e.g. 5
            // items plus 10 new ask for 15 slots when Capacity is below that.
            this.EnsureCapacity(requiredSize);

            // Copies the new items into the buffer starting at the first unused slot.
            items.CopyTo(Arr.Get_From(this._array, this._itemCount));

            // Count changes only after the copy succeeds.
            this._itemCount += items.Count;
        }

        public int BinarySearch(T item)
        {
            return this.BinarySearch(0, this._itemCount, item, null);
        }

        public int BinarySearch(T item, IComparer<T> comparer)
        {
            return this.BinarySearch(0, this._itemCount, item, comparer);
        }

        /// <summary>
        /// The range must already be sorted by the same comparer; as with Array.BinarySearch, a
        /// miss returns the bitwise complement of the insertion point, e.g. -3 when the item
        /// belongs before index 2.
        /// </summary>
        public int BinarySearch(int index, int count, T item, IComparer<T> comparer)
        {
            if (index < 0)
                throw new ArgumentOutOfRangeException("arrayOffset");

            if (count < 0)
                throw new ArgumentOutOfRangeException("count");

            // Keeps the search from reaching spare capacity past Count.
            if (index + count > this._itemCount)
                throw new ArgumentException("index plus count");

            return Array.BinarySearch(this._array, index, count, item, comparer ?? Comparer<T>.Default);
        }

        /// <summary>
        /// Clears this container without releasing the allocated memory.
        /// </summary>
        public void Clear()
        {
            // Clears the whole buffer, spare capacity included, so no old element references stay
            // reachable; the buffer and ownership are kept.
            if (this._array != null)
                Array.Clear(this._array, 0, this._array.Length);
            this._itemCount = 0;
        }

        /// <summary>
        /// Determines whether the warehouse contains this item or not.
        /// </summary>
        /// <param name="item">Item to search.</param>
        /// <returns>Return true if it finds an item.</returns>
        public bool Contains(T item)
        {
            // Searches only the used slots; a list without a buffer contains nothing.
            return this._array != null && Array.IndexOf(this._array, item, 0, this._itemCount) > -1;
        }

        public void CopyTo(T[] dest)
        {
            this.CopyTo(dest, 0);
        }

        public void CopyTo(T[] dest, int destOffset)
        {
            this.CopyTo(0, dest, destOffset, this._itemCount);
        }

        public void CopyTo(int sourceOffset, T[] dest, int destOffset, int itemCount)
        {
            if (dest == null)
                throw new ArgumentNullException("dest");

            if (sourceOffset < 0)
                throw new ArgumentOutOfRangeException("arrayOffset");

            if (itemCount < 0)
                throw new ArgumentOutOfRangeException("itemCount");

            if (destOffset < 0)
                throw new ArgumentOutOfRangeException("index");

            // With items present, sourceOffset must name an existing item; an empty list skips
            // this so copying zero items from offset 0 passes.
            if (sourceOffset > this._itemCount - 1 && this._itemCount != 0)
                throw new ArgumentException("arrayOffset");

            // e.g. with 5 items, sourceOffset 4 and itemCount 2 would need slot 5 and are
            // rejected.
            if (sourceOffset + itemCount > this._itemCount)
                throw new ArgumentException("not enough items to copy");

            Array.Copy(this._array, sourceOffset, dest, destOffset, itemCount);
        }

        /// <summary>
        /// Grows the allocated memory to match the specified size (or more).
        /// </summary>
        /// <param name="size">Best-practice required size of this container (e.g. appending new items).</param>
        /// <returns>Returns final size of this container.</returns>
        /// <remarks>
        /// Does not release memory when the understated size is given!
        /// </remarks>
        public int EnsureCapacity(int size)
        {
            // Only grows, never shrinks; a size at or below Capacity returns Capacity unchanged.
            if (this._capacity < size)
            {
                GrowInternal(size);
            }

            return this._capacity;
        }

        public LightListEnumerator GetEnumerator()
        {
            // Returning the struct lets foreach run without allocating; the enumerator captures
            // the current buffer and Count, so an enumeration in progress does not see later
            // additions.
            return new LightListEnumerator(this._array, this._itemCount);
        }

        public LightList<T, StorageType> GetRange(int index, int count)
        {
            // The range is copied into a new array, so the result has its own Internal buffer and
            // later changes to either list don't reach the other.
            return new LightList<T, StorageType>(Arr.Get_Range(this._array, index, count).ToArray());
        }

        public int IndexOf(T item)
        {
            return this.IndexOf(item, 0);
        }

        public int IndexOf(T item, int index)
        {
            // Searches from index to the end of the used items.
            return this.IndexOf(item, index, this._itemCount - index);
        }

        public int IndexOf(T item, int index, int count)
        {
            if (index + count > this._itemCount)
                throw new ArgumentOutOfRangeException("arrayOffset");

            return Array.IndexOf(this._array, item, index, count);
        }

        public void Insert(int index, T item)
        {
            if (index < 0 || index > this._itemCount)
                throw new ArgumentOutOfRangeException("arrayOffset");

            // Appending needs no shift, so it goes through Add.
            if (index == this._itemCount)
            {
                this.Add(item);
                return;
            }

            // Growing happens before the shift so the last moved item has a slot.
            GrowIfNeeded();
            
            // Array.Copy handles the overlap; e.g. with 4 items and index 1, slots 1..3 move to
            // 2..4 and the new item goes into slot 1.
            Array.Copy(this._array, index, this._array, index + 1, this._itemCount - index);
            this._itemCount++;
            this._array[index] = item;
        }

        public void InsertRange(int index, IEnumerable<T> collection)
        {
            if (index < 0 || index > this._itemCount)
                throw new ArgumentOutOfRangeException("arrayOffset");

            if (collection == null)
            {
                throw new ArgumentNullException("collection");
            }

            // The collection is enumerated twice, here to count and below to copy, so it must
            // yield the same items both times.
            int iEnumCnt = collection.Count();

            if (iEnumCnt == 0)
            {
                return;
            }

            this.EnsureCapacity(this._itemCount + iEnumCnt);
            
            // Opens a gap at index; e.g. 3 items, index 1, 2 new ones: slot 1..2 move to 3..4, the
            // new items fill 1..2 and Count becomes 5.
            Array.Copy(
                this._array,
                index,
                this._array,
                index + iEnumCnt,
                this._itemCount - index);

            int arrCounter = index;

            foreach(T item in collection)
            {
                this._array[arrCounter++] = item;
            }

            this._itemCount += iEnumCnt;
        }

        public int LastIndexOf(T item)
        {
            // Searches all used items backward from the last one.
            return this.LastIndexOf(item, this._itemCount - 1, this._itemCount);
        }

        public int LastIndexOf(T item, int index)
        {
            // Searches backward from index down to slot 0, which is index + 1 items.
            return this.LastIndexOf(item, index, index + 1);
        }

        public int LastIndexOf(T item, int index, int count)
        {
            // An empty list returns -1 before the arguments are checked.
            if (this._itemCount == 0)
                return -1;

            if (index < 0)
                throw new ArgumentOutOfRangeException("arrayOffset");

            if (count < 0)
                throw new ArgumentOutOfRangeException("index");

            // The backward range must not run below slot 0.
            if (count > index + 1)
                throw new ArgumentOutOfRangeException("count");

            return Array.LastIndexOf(this._array, item, index, count);
        }

        public bool Remove(T item)
        {
            // Only the first matching item is removed.
            int itemIndex = this.IndexOf(item);

            if (itemIndex == -1)
                return false;

            this.RemoveAt(itemIndex);
            return true;
        }

        public void RemoveAt(int index)
        {
            if (index < 0 || index >= this._itemCount)
                throw new ArgumentOutOfRangeException("arrayOffset");

            // Removing the last item needs no shift; only Count shrinks.
            if (index == this._itemCount - 1)
            {
                this._itemCount--;
                return;
            }

            // Shifts the tail one slot left over the removed item.
            Array.Copy(this._array, index + 1, this._array, index, this._itemCount - index - 1);
            this._itemCount--;
        }

        public void RemoveRange(int index, int count)
        {
            if (index < 0)
                throw new ArgumentOutOfRangeException("arrayOffset");

            if (count < 0)
                throw new ArgumentOutOfRangeException("index");

            if (index + count > this._itemCount)
                throw new ArgumentException("index plus count");

            // e.g. 6 items, index 1, count 2: slots 1..2 are cleared, slots 3..5 move to 1..3 and
            // Count becomes 4.
            Array.Clear(this._array, index, count);
            Array.Copy(this._array, index + count, this._array, index, this._itemCount - index - count);
            this._itemCount -= count;
        }

        public void Reverse()
        {
            // Only used items are reversed; spare capacity is untouched.
            Array.Reverse(this._array, 0, this._itemCount);
        }

        public void Reverse(int index, int count)
        {
            if (index < 0)
                throw new ArgumentOutOfRangeException("arrayOffset");

            if (count < 0)
                throw new ArgumentOutOfRangeException("index");

            if (index + count > this._itemCount)
                throw new ArgumentException("arrayOffset plus count");

            Array.Reverse(this._array, index, count);
        }

        public void Sort(int index, int count, IComparer<T> comparer)
        {
            if (index < 0)
                throw new ArgumentOutOfRangeException("arrayOffset");

            if (count < 0)
                throw new ArgumentOutOfRangeException("index");

            if (index + count > this._itemCount)
                throw new ArgumentException("arrayOffset plus count");

            // A list without a buffer has nothing to sort; a null comparer falls back to the
            // default ordering of T.
            if (this._array != null)
                Array.Sort(this._array, index, count, comparer);
        }

        public void Sort(IComparer<T> comparer)
        {
            if (this._array != null)
                Array.Sort(this._array, 0, this._itemCount, comparer);
        }

        public void Sort()
        {
            if (this._array != null)
                Array.Sort(this._array, 0, this._itemCount);
        }

        public void Validate()
        {
            // CheckValid is conditional on DEBUG, so this call disappears in builds without that
            // symbol; in DEBUG it throws for a default instance.
            this.CheckValid();
        }

        #endregion

        [Conditional("DEBUG")]
        private void CheckValid()
        {
            if (!this._isValid)
            {
                throw new InvalidOperationException("CheckValid() failed");
            }
        }

        #region Accessors

        /// <summary>
        /// Gets reference to the internal storage. It may be null.
        /// </summary>
        public GrowableArray<T> GetItems()
        {
            return this._array;
        }

        /// <summary>
        /// Gets reference to the internal storage if it exists or a reference to constant empty storage.
        /// </summary>
        public GrowableArray<T> GetItemsSafe()
        {
            // Limits the result to the used items, whereas GetItems passes on _array as a whole.
            if (this._array != null)
                return this.GetItems(0, this._itemCount);

            return GrowableArray<T>.Empty;
        }

        /// <summary>
        /// Gets reference to the internal storage. It may be null.
        /// </summary>
        public GrowableArray<T> Backdoor_GetData()
        {
            return this._array;
        }

        /// <summary>
        /// Gets reference to the internal storage if it exists or a default reference otherwise.
        /// </summary>
        public GrowableArray<T> Backdoor_GetDataSafe()
        {
            return this.GetItemsSafe();
        }

        /// <summary>
        /// Clears reference to the internal storage without releasing it.
        /// </summary>
        public GrowableArray<T> Detach()
        {
            // The caller takes over the buffer, which is not released; the list resets to an empty
            // Internal list with capacity 0, so the next Add allocates a MinBlockSize buffer.
            T[] items = this._array;

            this._array = null;
            this._capacity = 0;
            this._itemCount = 0;
            this._ownership = MemoryOwnership.Internal;

            return items;
        }

        /// <summary>
        /// Releases the internal storage unless the list does not own it.
        /// </summary>
        public bool Clear_GetData()
        {
            T[] items = this._array;

            // Static and shared buffers belong to the caller, so they are left untouched and false
            // is returned.
            if (this._ownership != MemoryOwnership.Internal)
                return false;

            this._array = null;
            this._itemCount = 0;
            this._capacity = 0;

            // The buffer goes back to the storage strategy after the fields are reset, so the list
            // holds no reference to it.
            HeapStorageClear(items);

            return true;
        }

        public GrowableArray<T> GetItemsFrom(int index)
        {
            // Covers the used items from index to the end.
            return Arr.Get_Range(this._array, index, this._itemCount - index);
        }

        public GrowableArray<T> GetItems(int index, int count)
        {
            // Keeps the view inside the used items.
            if (index + count > this._itemCount)
                throw new ArgumentException("index plus count");

            return Arr.Get_Range(this._array, index, count);
        }

        public T[] ToArray()
        {
            // Copies only the used items into a new array.
            return this.GetItems(0, this._itemCount).ToArray();
        }

        public T[] ToArrayAndClear()
        {
            // The copy is made first so it stays valid once the buffer is released; for
            // non-Internal ownership Clear_GetData does nothing and the list keeps its items.
            T[] items = this.ToArray();
            this.Clear_GetData();
            return items;
        }

        public List<T> ToList()
        {
            // Builds a separate List<T> from the used items.
            return new List<T>(this.GetItems(0, this._itemCount));
        }

        private static void HeapStorageClear(T[] array)
        {
            // A fresh default StorageType performs the release, just as GrowInternal uses one to
            // allocate.
            StorageType st = default;
            st.Release(new HeapBlock<T>(array, array));
        }

        private void GrowInternal(int _size)
        {
            // Only Internal buffers may be replaced; growing a Static or shared list throws and
            // leaves it unchanged.
            switch (this._ownership)
            {
                case MemoryOwnership.Static:
                    // Static ownership forbids replacing the buffer.
                    throw new InvalidOperationException("Cannot grow NBString due to the 'static' ownership");
                case MemoryOwnership.Internal:
                    break;
                default:
                    throw new InvalidOperationException(SharedOwnershipMessage);
            }

            // e.g. a request for 3 slots becomes 8, one for 20 stays 20; Capacity then takes the
            // allocated array's length.
            int newCap = Math.Max(_size, MinBlockSize);

            StorageType st = default;
            T[] newData = st.Allocate(newCap).Array;

            if (this._array != null)
            {
                // The old buffer is copied and handed back to the storage only when it holds
                // items.
                if (this._itemCount > 0)
                {
                    Array.Copy(this._array, newData, this._itemCount);

                    HeapStorageClear(this._array);
                }
            }

            this._array = newData;
            this._capacity = this._array.Length;
        }

        public override string ToString()
        {
            return String.Format("LightList: Count: {0}, Capacity: {1}, Ownership: {2}",
                Capacity, Count, Ownership);
        }

        #endregion

        #region Internals

        /// <summary>
        /// Checks if growing is needed and grows if so.
        /// </summary>
        private void GrowIfNeeded()
        {
            // A full buffer doubles, 8 becoming 16; with capacity 0, e.g. after Detach, 0 << 1 is
            // 0 and GrowInternal raises it to MinBlockSize.
            if (this._itemCount == this._capacity)
            {
                this.GrowInternal(this._capacity << 1);
            }
        }

        private void RangeCheck(int i)
        {
            // Valid indexes are 0..Count-1; with Count 0 every index fails.
            if ((i < 0) || i > this._itemCount - 1)
            {
                throw new IndexOutOfRangeException("index addressing outside the LightList");
            }
        }

        #endregion

        #region Implementation of IEnumerable interfaces

        /// <summary>
        /// The interface members forward to the public ones; returning the struct enumerator as an
        /// interface boxes it.
        /// </summary>
        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        void ICollection<T>.Add(T item)
        {
            this.Add(item);
        }

        void ICollection<T>.Clear()
        {
            this.Clear();
        }

        bool ICollection<T>.Contains(T item)
        {
            return this.Contains(item);
        }

        void ICollection<T>.CopyTo(T[] array, int arrayIndex)
        {
            this.CopyTo(array, arrayIndex);
        }

        int ICollection<T>.Count
        {
            get { return this._itemCount; }
        }

        bool ICollection<T>.IsReadOnly
        {
            // Reports writable even when ownership keeps the list from growing.
            get { return false; }
        }

        bool ICollection<T>.Remove(T item)
        {
            return this.Remove(item);
        }

        int IList<T>.IndexOf(T item)
        {
            return this.IndexOf(item);
        }

        void IList<T>.Insert(int index, T item)
        {
            this.Insert(index, item);
        }

        void IList<T>.RemoveAt(int index)
        {
            this.RemoveAt(index);
        }

        T IList<T>.this[int index]
        {
            get
            {
                return this[index];
            }

            set
            {
                this[index] = value;
            }
        }

        /// <summary>
        /// MoveNext advances before the check, so the position starts one before slot 0 and the
        /// first call lands on slot 0.
        /// </summary>
        public struct LightListEnumerator
            : IEnumerator<T>
        {
            const int StartPos = -1;
            int _iterPos;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            readonly int _itemCount;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            readonly T[] _array;

            public LightListEnumerator(T[] array, int itemCount)
            {
                this._array = array;
                this._iterPos = StartPos;
                this._itemCount = itemCount;
            }

            public bool MoveNext()
            {
                this._iterPos++;
                return this._iterPos < this._itemCount;
            }

            public void Reset()
            {
                this._iterPos = StartPos;
            }

            public T Current
            {
                // Not checked against the count; reading before the first MoveNext indexes slot -1
                // and the array throws.
                get { return this._array[this._iterPos]; }
            }

            object IEnumerator.Current
            {
                get { return this.Current; }
            }

            /// <summary>
            /// Holds no resources, so there is nothing to release.
            /// </summary>
            public void Dispose()
            {
            }
        }

        #endregion
    }
}
