using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using pokol.kbgut;

namespace lcfzw
{
    /// <summary>
    /// Internal data structure, provides light-weight dynamically expandable list with minimum overhead. This version has custom memory ownership and allocation settings.
    /// </summary>
    /// <typeparam name="T0">Type of item stored in this list</typeparam>
    /// <typeparam name="T1">Kind of <see cref="lpwvm{T}" /> to use for memory allocation</typeparam>
    /// <remarks><para>This class is generally intended for a 'static' use, where a list is initialized and values are appended to it (via <c>Add</c>).</para></remarks>
    internal struct LightList<T0, T1> : IList<T0>, ICollection<T0>, IEnumerable<T0>, IEnumerable where T1 : struct, lpwvm<T0>
    {
        /// <summary>
        /// Default array initial capacity.
        /// </summary>
        public const int DefaultCapacity = 8;

        private const int NotFound = -1;

        private const int InvalidIndex = -1;

        private const string UninitializedMessage = "LightList is uninitialized (default instance of a struct).";

        private const string InvalidRangeMessage = "Invalid range in LightList.";

        private const string SharedStorageMessage = "Cannot grow storage due to the 'shared' ownership of the current storage.";

        /// <summary>
        /// Backing array handed out by the memory provider T1 or supplied by the caller. Only the
        /// first count slots hold items; the rest up to allocated is spare room.
        /// </summary>
        private T0[] items;

        /// <summary>
        /// Mirrors items.Length once storage exists. The constructor sets it to -1 first so that
        /// EnsureCapacity(0) still sees it as too small and allocates.
        /// </summary>
        private int allocated;

        private int count;

        /// <summary>
        /// Decides whether the list may grow. When this is nmsdc.lrvpp, Reallocate throws instead
        /// of replacing the array.
        /// </summary>
        private nmsdc ownership;

        /// <summary>
        /// Stays false only for default(LightList), so IsDefault tells a real instance from a
        /// zeroed struct.
        /// </summary>
        private bool initialized;

        /// <summary>
        /// Gets the number of items that are allocated as available in this list.
        /// </summary>
        public int Capacity
        {
            get
            {
                return allocated;
            }
        }

        /// <summary>
        /// Gets the number of items currently stored in the list.
        /// </summary>
        public int Count
        {
            get
            {
                return count;
            }
        }

        /// <summary>
        /// Gets a value indicating if this list is in a default state, thus not being properly initialized.
        /// </summary>
        public bool IsDefault
        {
            get
            {
                return !initialized;
            }
        }

        /// <summary>
        /// Gets a type of ownership of the underlying stored array.
        /// </summary>
        public nmsdc OwnershipType
        {
            get
            {
                return ownership;
            }
        }

        /// <summary>
        /// Gets or sets the <typeparamref name="T0" /> at the specified index as if this <see cref="LightList{T0, T1}" /> instance was a traditional <see cref="T:System.Array" />.
        /// </summary>
        /// <param name="index">Index of item to set or get.</param>
        /// <returns><typeparamref name="T0" /> at the specified index.</returns>
        /// <exception cref="T:System.IndexOutOfRangeException"><paramref name="index" /> is less than 0 or not less than <see cref="Count" />.</exception>
        public T0 this[int index]
        {
            get
            {
                // Bounds are checked against count, not the array length, so spare slots past the
                // last item cannot be read.
                CheckIndex(index);
                return items[index];
            }
            set
            {
                // Same rule as the getter: only existing items can be overwritten, so the setter
                // never extends the list.
                CheckIndex(index);
                items[index] = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LightList{T0, T1}" />. 
        /// </summary>
        /// <param name="capacity">Initial size to allocate. Additional memory will be allocated as needed.</param>
        public LightList(int capacity)
        {
            // Checked before any field is set, so a negative capacity never reaches the allocator.
            if (capacity < 0)
            {
                throw new ArgumentOutOfRangeException(ay.bs(867));
            }

            items = null;
            // -1 is below any valid request, including 0, so the EnsureCapacity call below always
            // allocates. Reallocate raises the request to at least 8, so new LightList(0) starts
            // with room for 8 items, or more if the provider hands back a longer array.
            allocated = -1;
            count = 0;
            ownership = nmsdc.mveuk;
            initialized = true;
            EnsureCapacity(capacity);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LightList{T0, T1}" /> that uses a pre-allocated memory storage. The list starts empty.
        /// </summary>
        /// <param name="preAllocatedStorage">Pre-allocated storage that will be used for initial memory allocation.</param>
        /// <param name="preallocatedStorageOwnershipType">Determines the ownership of the pre-allocated storage. See <see cref="nmsdc" /> for suggested use.</param>
        public LightList(ztdrq<T0> preAllocatedStorage, nmsdc preallocatedStorageOwnershipType = nmsdc.sbogn)
        {
            // The array is used as is, with no copy. Capacity is its full length and the list
            // starts empty. With nmsdc.lrvpp (the default here) the list can never outgrow this
            // array.
            items = preAllocatedStorage.zhhwr();
            allocated = items.Length;
            count = 0;
            ownership = preallocatedStorageOwnershipType;
            initialized = true;
        }

        /// <summary>
        /// Wraps an existing array as a full list: every element counts as an item. Used by
        /// GetRange to wrap the array it copies out.
        /// </summary>
        private LightList(T0[] rangeList)
        {
            items = rangeList;
            allocated = rangeList.Length;
            count = rangeList.Length;
            ownership = nmsdc.mveuk;
            initialized = true;
        }

        /// <summary>
        /// Appends item to the end of this list.
        /// </summary>
        /// <param name="item">Item to add.</param>
        public void Add(T0 item)
        {
            // Makes room for at least one more slot first, so the write below never falls outside
            // the array.
            EnsureSpace();
            items[count++] = item;
        }

        /// <summary>
        /// Appends items to the end of this list.
        /// </summary>
        /// <param name="collection">Items to add.</param>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="collection" /> is null.</exception>
        public void AddRange(IEnumerable<T0> collection)
        {
            if (collection == null)
            {
                throw new ArgumentNullException(ay.bs(858));
            }

            // Items are appended one by one, so a long collection may grow the storage several
            // times, doubling each time.
            foreach (T0 item in collection)
            {
                Add(item);
            }
        }

        /// <summary>
        /// Appends a specified number of items at the end of this list.
        /// </summary>
        /// <param name="span">Span whose contents are added to this list.</param>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="span" /> is null.</exception>
        public void AddSpan(ztdrq<T0> span)
        {
            // A null array converted to the span type counts as "no span"; an empty span is
            // accepted and adds nothing.
            if (span == (ztdrq<T0>)(T0[])null)
            {
                throw new ArgumentNullException(ay.bs(858));
            }

            // Capacity is reserved for the whole span at once, so the copy below needs at most one
            // reallocation. For example, count 5 plus a 20-item span requests 25.
            int required = count + span.rtogu;
            EnsureCapacity(required);

            // Copies into the free tail that starts at the current count. Count is advanced only
            // after the copy, so the new items become visible only once they are written.
            span.bmdtv(okkgz.mzovp(items, count));
            count += span.rtogu;
        }

        /// <summary>
        /// Performs a binary search through the whole current list. The search uses the default comparer.
        /// </summary>
        /// <param name="item">The object to search for.</param>
        /// <returns>The zero-based index of object in list. If the specified object is not in the list, then a negative integer is returned.</returns>
        public int BinarySearch(T0 item)
        {
            return BinarySearch(0, count, item, null);
        }

        /// <summary>
        /// Performs a binary search through the whole current list with a custom comparer.
        /// </summary>
        /// <param name="item">The object to search for.</param>
        /// <param name="comparer">The comparer to use.</param>
        /// <returns>The zero-based index of object in list. If the specified object is not in the list, then a negative integer is returned.</returns>
        public int BinarySearch(T0 item, IComparer<T0> comparer)
        {
            return BinarySearch(0, count, item, comparer);
        }

        /// <summary>
        /// Performs a binary search through the specified part of the current list with a custom comparer.
        /// </summary>
        /// <param name="index">The index of where to start searching.</param>
        /// <param name="length">The number of elements to check.</param>
        /// <param name="item">The object to search for.</param>
        /// <param name="comparer">The comparer to use when comparing list elements to the search value, or null to use the default comparer.</param>
        /// <returns><para>The zero-based index of object in list. If the specified object is not in the list, then a negative integer is returned. The negative integer is bitwise complement of the next larger element in list or, if there is no larger element, the bitwise complement of index + count.</para></returns>
        /// <exception cref="T:System.ArgumentOutOfRangeException">	<paramref name="index" /> and/or <paramref name="length" /> is less than 0.</exception>
        /// <exception cref="T:System.ArgumentException">	<paramref name="index" /> and <paramref name="length" /> do not denote a valid range of elements in the list.</exception>
        public int BinarySearch(int index, int length, T0 item, IComparer<T0> comparer)
        {
            if (index < 0)
            {
                throw new ArgumentOutOfRangeException(ay.bs(852));
            }

            if (length < 0)
            {
                throw new ArgumentOutOfRangeException(ay.bs(5214));
            }

            // The range must end within the stored items, so a search never looks at spare slots.
            // The caller must keep that range sorted for the comparer used, or the result is
            // meaningless.
            if (index + length > count)
            {
                throw new ArgumentException(ay.bs(846));
            }

            IComparer<T0> effectiveComparer = comparer ?? Comparer<T0>.Default;
            // A negative result is the bitwise complement of the insertion point. For example, -3
            // means the item would belong at index 2.
            return Array.BinarySearch(items, index, length, item, effectiveComparer);
        }

        /// <summary>
        /// Removes all items from the current list, emptying the current storage.
        /// </summary>
        public void Clear()
        {
            // Clears the whole array, not just the used part, so stale references in spare slots
            // are also dropped. Capacity and ownership are kept.
            if (items != null)
            {
                Array.Clear(items, 0, items.Length);
            }
            count = 0;
        }

        /// <summary>
        /// Determines whether an element is in the current list.
        /// </summary>
        /// <param name="item">The item to locate in the current list. The value of this item can be null.</param>
        /// <returns>True is item is found in the list, otherwise, false.</returns>
        public bool Contains(T0 item)
        {
            // IndexOf returns -1 when nothing is found, so any index of 0 or more means the item
            // is present.
            return IndexOf(item) > -1;
        }

        /// <summary>
        /// Copies the current list to an array.
        /// </summary>
        /// <param name="array">The one-dimensional array that is the destination of the items copied from the current list.</param>
        public void CopyTo(T0[] array)
        {
            CopyTo(array, 0);
        }

        /// <summary>
        /// Copies the current list to an array.
        /// </summary>
        /// <param name="array">The one-dimensional array that is the destination of the items copied from the current list.</param>
        /// <param name="arrayIndex">Zero-based index in the destination array at which copying begins.</param>
        public void CopyTo(T0[] array, int arrayIndex)
        {
            CopyTo(0, array, arrayIndex, count);
        }

        /// <summary>
        /// Copies a portion of the current list to an array.
        /// </summary>
        /// <param name="index">Zero-based index in the current list at which copying starts.</param>
        /// <param name="array">The one-dimensional array that is the destination of the items copied from the current list.</param>
        /// <param name="arrayIndex">Zero-based index in the destination array at which copying begins.</param>
        /// <param name="length">The number of elements to copy.</param>
        /// <exception cref="T:System.ArgumentNullException">	<paramref name="array" /> is null.</exception>
        /// <exception cref="T:System.ArgumentOutOfRangeException">	<paramref name="index" />, <paramref name="arrayIndex" /> or <paramref name="length" /> is less than zero.</exception>
        /// <exception cref="T:System.ArgumentException"><paramref name="index" /> is greater than the last index of a non-empty list.  -or - <paramref name="index" /> and <paramref name="length" /> run past the end of the list.</exception>
        public void CopyTo(int index, T0[] array, int arrayIndex, int length)
        {
            if (array == null)
            {
                throw new ArgumentNullException(ay.bs(7881));
            }

            if (index < 0)
            {
                throw new ArgumentOutOfRangeException(ay.bs(852));
            }

            if (length < 0)
            {
                throw new ArgumentOutOfRangeException(ay.bs(5214));
            }

            if (arrayIndex < 0)
            {
                throw new ArgumentOutOfRangeException(ay.bs(818));
            }

            // On an empty list, index 0 is allowed so that copying zero items succeeds. Otherwise
            // index must point at an existing item.
            if (index > count - 1 && count != 0)
            {
                throw new ArgumentException(ay.bs(852));
            }

            // The range must end within the stored items. For example, with count 5, index 3 and
            // length 3 is rejected.
            if (index + length > count)
            {
                throw new ArgumentException(ay.bs(807));
            }

            Array.Copy(items, index, array, arrayIndex, length);
        }

        /// <summary>
        /// Ensures the storage can hold at least the specified number of items.
        /// </summary>
        /// <param name="required">Required number of items.</param>
        /// <returns>The current capacity.</returns>
        public int EnsureCapacity(int required)
        {
            // Never shrinks. It only grows when the current capacity is below the request.
            if (allocated < required)
            {
                Reallocate(required);
            }

            // May be larger than required, because Reallocate enforces a minimum of 8 and the
            // provider may return a longer array.
            return allocated;
        }

        public Enumerator GetEnumerator()
        {
            // The enumerator takes the current array and count when it is created. Items added
            // afterwards are not seen, and it does not notice later changes to the list.
            return new Enumerator(items, count);
        }

        /// <summary>
        /// Retrieves a copy of a subset of elements of this list.
        /// </summary>
        /// <param name="index">Specifies the start of the range.</param>
        /// <param name="length">Specifies the length of the range.</param>
        /// <returns>An instance of <see cref="LightList{T0, T1}" />.</returns>
        public LightList<T0, T1> GetRange(int index, int length)
        {
            // The range is copied into a new array, and the result is a separate list that owns
            // its copy with the mveuk ownership.
            return new LightList<T0, T1>(okkgz.ypioj(items, index, length).uxgeh());
        }

        /// <summary>
        /// Searches for the specified item and returns the zero-based index of the first occurrence within the entire <see cref="LightList{T0, T1}" />.
        /// </summary>
        /// <param name="item">Item to search for.</param>
        /// <returns>Zero-based index of item, or -1 if not found.</returns>
        public int IndexOf(T0 item)
        {
            return IndexOf(item, 0);
        }

        /// <summary>
        /// Searches for the specified item and returns the zero-based index of the first occurrence within the range of elements in the <see cref="LightList{T0, T1}" /> that extends from the specified index to the last element.
        /// </summary>
        /// <param name="item">Item to search for.</param>
        /// <param name="index">Start of the range to search in.</param>
        /// <returns>Zero-based index of the item. -1 is returned if item is not found.</returns>
        public int IndexOf(T0 item, int index)
        {
            // Searches from index to the last item. With index equal to count, the range is empty
            // and the result is -1.
            return IndexOf(item, index, count - index);
        }

        /// <summary>
        /// Searches for the specified item and returns the zero-based index of the first occurrence within the range of elements in the <see cref="LightList{T0, T1}" /> that extends from the specified index to the specified index plus the specified number of elements.
        /// </summary>
        /// <param name="item">Item to search for.</param>
        /// <param name="index">Start of the range to search in.</param>
        /// <param name="length">Number of items to search.</param>
        /// <returns>Zero-based index of the item. -1 is returned if item is not found.</returns>
        /// <exception cref="T:System.ArgumentOutOfRangeException">The sum of <paramref name="index" /> and <paramref name="length" /> is greater than <see cref="Count" />.</exception>
        public int IndexOf(T0 item, int index, int length)
        {
            // Only the end of the range is checked here. A range that ends past the stored items
            // is rejected before it reaches Array.IndexOf, so spare slots are never searched.
            if (index + length > count)
            {
                throw new ArgumentOutOfRangeException(ay.bs(807));
            }

            return items == null ? -1 : Array.IndexOf(items, item, index, length);
        }

        /// <summary>
        /// Inserts an element into the list at the specified index.
        /// </summary>
        /// <param name="index">Specifies the zero-based index at which item should be inserted.</param>
        /// <param name="item">Item to insert.</param>
        /// <exception cref="T:System.ArgumentOutOfRangeException">	<paramref name="index" /> is less than 0, or <paramref name="index" /> is greater than the number of elements in list.</exception>
        public void Insert(int index, T0 item)
        {
            if (index < 0 || index > count)
            {
                throw new ArgumentOutOfRangeException(ay.bs(852));
            }

            // Inserting at the end is a plain append, so no shifting is needed.
            if (index == count)
            {
                Add(item);
                return;
            }

            // A full list grows before the shift, so the shift below has one free slot to move
            // into.
            if (allocated == count)
            {
                EnsureSpace();
            }

            // Moves the tail one place to the right to open a gap at index. For example, with
            // count 4 and index 1, items 1 to 3 move to 2 to 4.
            Array.Copy(items, index, items, index + 1, count - index);
            count++;
            items[index] = item;
        }

        /// <summary>
        /// Inserts the elements of a collection into the list at the specified index.
        /// </summary>
        /// <remarks>This method is slow and may allocate abundant memory. Consider using <see cref="AddSpan(ztdrq{T0})" /> in cases where <paramref name="collection" /> is a <see cref="ztdrq{T}" /> instance.</remarks>
        /// <param name="index">Specifies zero-based index at which the new elements should be inserted.</param>
        /// <param name="collection">The collection whose elements should be inserted into list. The collection itself cannot be null, but it can contain elements that are null, if type T is a reference type.</param>
        /// <exception cref="T:System.ArgumentOutOfRangeException">	<paramref name="index" /> is less than 0, or <paramref name="index" /> is greater than the number of elements in list.</exception>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="collection" /> is null.</exception>
        public void InsertRange(int index, IEnumerable<T0> collection)
        {
            if (index < 0 || index > count)
            {
                throw new ArgumentOutOfRangeException(ay.bs(852));
            }

            if (collection == null)
            {
                throw new ArgumentNullException(ay.bs(793));
            }

            // The collection is enumerated twice: here to count it and again below to copy it. It
            // must yield the same items both times.
            int num = Enumerable.Count(collection);
            if (num == 0)
            {
                return;
            }

            // Room for all new items is reserved first, then the tail is shifted right by num in a
            // single copy.
            EnsureCapacity(count + num);
            Array.Copy(items, index, items, index + num, count - index);
            int position = index;
            foreach (T0 item in collection)
            {
                items[position++] = item;
            }

            // Count grows only after the gap is filled, so the new items are never counted before
            // they are written.
            count += num;
        }

        /// <summary>
        /// Searches for the specified item and returns the zero-based index of the last occurrence within the entire <see cref="LightList{T0, T1}" />.
        /// </summary>
        /// <param name="item">Item to search for.</param>
        /// <returns>Zero-based index of item, or -1 if not found.</returns>
        public int LastIndexOf(T0 item)
        {
            // Searches the whole list backwards, starting at the last item.
            return LastIndexOf(item, count - 1, count);
        }

        /// <summary>
        /// Searches backwards for the specified item and returns the zero-based index of the last occurrence within the range of elements in the <see cref="LightList{T0, T1}" /> that extends from the first element to the specified index.
        /// </summary>
        /// <param name="item">Item to search for.</param>
        /// <param name="index">Zero-based index where the backward search starts.</param>
        /// <returns>Zero-based index of item, or -1 if not found.</returns>
        public int LastIndexOf(T0 item, int index)
        {
            // The range covers index back down to 0, which is index + 1 items.
            return LastIndexOf(item, index, index + 1);
        }

        /// <summary>
        /// Searches backwards for the specified item and returns the zero-based index of the last occurrence within the range of elements in the <see cref="LightList{T0, T1}" /> that contains the specified number of elements and ends at the specified index.
        /// </summary>
        /// <param name="item">Item to search for.</param>
        /// <param name="index">Zero-based index where the backward search starts.</param>
        /// <param name="length">Number of elements to search in.</param>
        /// <returns>Zero-based index of item, or -1 if not found.</returns>
        /// <exception cref="T:System.ArgumentOutOfRangeException">	<paramref name="index" /> is less than 0, <paramref name="length" /> is less than 0, -or-  <paramref name="index" /> and <paramref name="length" /> do not specify a valid section in the <see cref="LightList{T0, T1}" />.</exception>
        public int LastIndexOf(T0 item, int index, int length)
        {
            // An empty list returns -1 before the arguments are checked, so any index is accepted
            // then.
            if (count == 0)
            {
                return -1;
            }

            if (index < 0)
            {
                throw new ArgumentOutOfRangeException(ay.bs(852));
            }

            if (length < 0)
            {
                throw new ArgumentOutOfRangeException(ay.bs(5214));
            }

            // The backward range runs from index - length + 1 up to index. This check keeps its
            // start at 0 or above. For example, index 2 allows a length of at most 3.
            if (length > index + 1)
            {
                throw new ArgumentOutOfRangeException(ay.bs(782));
            }

            return Array.LastIndexOf(items, item, index, length);
        }

        /// <summary>
        /// Removes the first occurrence of a specific item from the <see cref="LightList{T0, T1}" />.
        /// </summary>
        /// <param name="item">Item to remove.</param>
        /// <returns>True if item is successfully removed; otherwise, false. This method also returns false if item was not found in the <see cref="LightList{T0, T1}" />.</returns>
        public bool Remove(T0 item)
        {
            // Only the first matching item is removed; later duplicates stay.
            int num = IndexOf(item);
            if (num == -1)
            {
                return false;
            }

            RemoveAt(num);
            return true;
        }

        /// <summary>
        /// Removes the item at the specified index of the <see cref="LightList{T0, T1}" />.
        /// </summary>
        /// <param name="index">Specifies the zero-based index of the element that should be removed.</param>
        /// <exception cref="T:System.ArgumentOutOfRangeException">	<paramref name="index" /> is less than 0, or <paramref name="index" /> is equal or greater than <see cref="Count" />.</exception>
        public void RemoveAt(int index)
        {
            if (index < 0 || index >= count)
            {
                throw new ArgumentOutOfRangeException(ay.bs(852));
            }

            // Removing the last item only lowers count. The old value stays in the array slot
            // until it is overwritten or cleared.
            if (index == count - 1)
            {
                count--;
                return;
            }

            // Shifts the tail left by one to close the gap. The last old slot keeps a duplicate of
            // its value beyond count.
            Array.Copy(items, index + 1, items, index, count - index - 1);
            count--;
        }

        /// <summary>
        /// Removes a range of elements from the <see cref="LightList{T0, T1}" />.
        /// </summary>
        /// <param name="index">Specifies the zero-based starting index of the range of elements to remove.</param>
        /// <param name="length">Specifies the number of elements to remove.</param>
        /// <exception cref="T:System.ArgumentOutOfRangeException"><paramref name="index" />  is less than 0, or <paramref name="length" /> is less than 0.</exception>
        /// <exception cref="T:System.ArgumentException">	<paramref name="index" /> and <paramref name="length" /> do not denote a valid range of elements in the <see cref="LightList{T0, T1}" />.</exception>
        public void RemoveRange(int index, int length)
        {
            if (index < 0)
            {
                throw new ArgumentOutOfRangeException(ay.bs(852));
            }

            if (length < 0)
            {
                throw new ArgumentOutOfRangeException(ay.bs(5214));
            }

            if (index + length > count)
            {
                throw new ArgumentException(ay.bs(846));
            }

            // The removed slots are cleared before the tail is moved down to cover them. Slots
            // past the new count may still hold copies of moved items.
            Array.Clear(items, index, length);
            Array.Copy(items, index + length, items, index, count - index - length);
            count -= length;
        }

        /// <summary>
        /// Reverses the order of the items in the entire <see cref="LightList{T0, T1}" />.
        /// </summary>
        public void Reverse()
        {
            // Only the stored items are reversed; spare slots are left as they are.
            Array.Reverse(items, 0, count);
        }

        /// <summary>
        /// Reverses the order of the items in the specified range.
        /// </summary>
        /// <param name="index">Zero-based starting index of the range to reverse.</param>
        /// <param name="length">The number of items in the range to reverse.</param>
        /// <exception cref="T:System.ArgumentException">	<paramref name="index" /> and <paramref name="length" /> do not denote a valid range of elements in the <see cref="LightList{T0, T1}" />.</exception>
        /// <exception cref="T:System.ArgumentOutOfRangeException"><paramref name="index" /> is less than 0, or <paramref name="length" /> is less than 0.</exception>
        public void Reverse(int index, int length)
        {
            if (index < 0)
            {
                throw new ArgumentOutOfRangeException(ay.bs(852));
            }

            if (length < 0)
            {
                throw new ArgumentOutOfRangeException(ay.bs(5214));
            }

            if (index + length > count)
            {
                throw new ArgumentException(ay.bs(807));
            }

            Array.Reverse(items, index, length);
        }

        /// <summary>
        /// Sorts the elements in a range of elements in <see cref="LightList{T0, T1}" />  using the specified comparer.
        /// </summary>
        /// <param name="index">The zero-based starting index of the range to sort.</param>
        /// <param name="length">The number of elements in the range to sort.</param>
        /// <param name="comparer">The implementation to use when comparing elements, or null to use the default comparer.</param>
        /// <exception cref="T:System.ArgumentException">	<paramref name="index" /> and <paramref name="length" /> do not specify a valid range in the <see cref="LightList{T0, T1}" />. -or- The implementation of comparer caused an error during the sort. For example, comparer might not return 0 when comparing an item with itself.</exception>
        /// <exception cref="T:System.ArgumentOutOfRangeException"><paramref name="index" /> is less than 0, or <paramref name="length" /> is less than 0.</exception>
        public void Sort(int index, int length, IComparer<T0> comparer)
        {
            if (index < 0)
            {
                throw new ArgumentOutOfRangeException(ay.bs(852));
            }

            if (length < 0)
            {
                throw new ArgumentOutOfRangeException(ay.bs(5214));
            }

            if (index + length > count)
            {
                throw new ArgumentException(ay.bs(807));
            }

            // A null comparer falls back to the default comparer. Only the given range inside the
            // stored items is sorted.
            if (items != null)
            {
                Array.Sort(items, index, length, comparer);
            }
        }

        /// <summary>
        /// Sorts the elements in the entire <see cref="LightList{T0, T1}" />  using the specified comparer.
        /// </summary>
        /// <param name="comparer">The implementation to use when comparing elements. Or <see langword="null" /> to use the default comparer.</param>
        /// <exception cref="T:System.ArgumentException">The <paramref name="comparer" /> caused an error during the sort. For example, <paramref name="comparer" /> might not return 0 when comparing an item with itself.</exception>
        public void Sort(IComparer<T0> comparer)
        {
            // Sorts only the first count items, never the spare slots.
            if (items != null)
            {
                Array.Sort(items, 0, count, comparer);
            }
        }

        /// <summary>
        /// Sorts the elements in the entire <see cref="LightList{T0, T1}" /> using the <see cref="T:System.IComparable`1" />  generic interface implementation of each element of the <see cref="LightList{T0, T1}" /> .
        /// </summary>
        /// <exception cref="T:System.InvalidOperationException">The default comparer can not find an implementation of the System.IComparable generic interface or the <see cref="T:System.IComparable" /> interface for type T (index type of <see cref="LightList{T0, T1}" />).</exception>
        public void Sort()
        {
            if (items != null)
            {
                Array.Sort(items, 0, count);
            }
        }

        /// <summary>
        /// Internal method only. Has no effect.
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// Provides access to the whole underlying array, including the unused part.
        /// </summary>
        /// <returns>The whole underlying storage.</returns>
        public ztdrq<T0> DangerAccessArray()
        {
            // Exposes every slot up to the capacity, including spare ones. Writes through it go
            // straight into this list's storage, and it stops reflecting the list once the storage
            // is replaced.
            return items;
        }

        /// <summary>
        /// Accesses the underlying data array.
        /// </summary>
        /// <returns> An array of elements</returns>
        public ztdrq<T0> GetStorage()
        {
            return items;
        }

        /// <summary>
        /// Retrieves the stored elements from the underlying data storage. Does not allocate more memory, nor copies any data.
        /// </summary>
        /// <returns>An instance of <see cref="ztdrq{T}" /> that reflects the current list if the storage is not changed, or an empty one if no storage is allocated.</returns>
        public ztdrq<T0> AsSpan()
        {
            // A list whose storage was detached or released has no array, so an empty span is
            // returned instead of slicing null.
            if (items == null)
            {
                return ztdrq<T0>.ctiuz;
            }

            // Shares the storage with the list. A later reallocation puts the list in a new array,
            // and the span keeps showing the old one.
            return Slice(0, count);
        }

        /// <summary>
        /// See <see cref="AsSpan" />.
        /// </summary>
        /// <returns><see cref="AsSpan" />.</returns>
        public ztdrq<T0> GetSpan()
        {
            return AsSpan();
        }

        /// <summary>
        /// Removes current storage and transfers it to the caller, leaving this list empty. <see cref="OwnershipType" /> becomes <see cref="F:lcfzw.nmsdc.mveuk" />.
        /// </summary>
        /// <returns><see cref="ztdrq{T}" /> with the underlying array.</returns>
        public ztdrq<T0> DetachStorage()
        {
            T0[] array = items;
            // The list drops every reference to the array, so the caller becomes its sole holder.
            // Any later Add allocates new storage from the provider.
            items = null;
            allocated = 0;
            count = 0;
            ownership = nmsdc.mveuk;
            return array;
        }

        /// <summary>
        /// Releases the current storage. Unless the ownership is <see cref="F:lcfzw.nmsdc.lrvpp" />, the storage is dropped and the list is emptied; otherwise the storage is returned to the memory provider.
        /// </summary>
        /// <returns>Returns true if the storage was returned to the memory provider.</returns>
        public bool Release()
        {
            T0[] array = items;
            // Only nmsdc.lrvpp storage goes back to the provider. Any other ownership just drops
            // the reference.
            if (ownership != nmsdc.lrvpp)
            {
                items = null;
                count = 0;
                allocated = 0;
                return false;
            }

            // For this ownership the storage is handed back and the list is emptied, so a later
            // Release does not hand it back again.
            items = null;
            count = 0;
            allocated = 0;
            ReturnStorage(array);
            return true;
        }

        /// <summary>
        /// Retrieves a <see cref="ztdrq{T}" /> that reflects the elements of this list beginning with the element at the specified index and running towards the end. No memory is allocated and no data copied.
        /// </summary>
        /// <param name="index">Specifies the start of the range.</param>
        /// <returns>An instance of <see cref="ztdrq{T}" />.</returns>
        public ztdrq<T0> Slice(int index)
        {
            // No range check is made here. index may be at most count; count - index gives the
            // length to the end.
            return okkgz.ypioj(items, index, count - index);
        }

        /// <summary>
        /// Retrieves a <see cref="ztdrq{T}" /> that reflects a subset of elements of this list. No memory is allocated and no data copied.
        /// </summary>
        /// <param name="index">Specifies the start of the range.</param>
        /// <param name="length">Specifies the length of the range.</param>
        /// <returns>An instance of <see cref="ztdrq{T}" />.</returns>
        /// <exception cref="T:System.ArgumentException"><paramref name="index" /> and <paramref name="length" /> run past the end of the list.</exception>
        public ztdrq<T0> Slice(int index, int length)
        {
            // Only the end of the range is checked. Negative values are passed on to okkgz.ypioj
            // unchanged.
            if (index + length > count)
            {
                throw new ArgumentException(ay.bs(769));
            }

            return okkgz.ypioj(items, index, length);
        }

        /// <summary>
        /// Copies the stored elements into a newly allocated array of exact length.
        /// </summary>
        /// <returns>Returns array of exact size.</returns>
        public T0[] ToArray()
        {
            // Copies exactly count items, so the array is as long as the list even when capacity
            // is larger.
            return Slice(0, count).uxgeh();
        }

        /// <summary>
        /// See <see cref="ToArray" />. Also, releases the storage of this list.
        /// </summary>
        /// <returns>Returns array of exact size.</returns>
        public T0[] ToArrayAndRelease()
        {
            // The copy is made before Release, because Release may drop the storage or return it
            // to the provider.
            T0[] result = ToArray();
            Release();
            return result;
        }

        /// <summary>
        /// Copies the stored elements into a new <see cref="T:System.Collections.Generic.List`1" />.
        /// </summary>
        /// <returns>The instance of <see cref="T:System.Collections.Generic.List`1" />.</returns>
        public List<T0> ToList()
        {
            // Copies the stored items; the new list does not share this list's storage.
            return new List<T0>((IEnumerable<T0>)Slice(0, count));
        }

        public override string ToString()
        {
            return peqfc.vllkt(ay.bs(1010), Capacity, Count, OwnershipType);
        }

        IEnumerator<T0> IEnumerable<T0>.GetEnumerator()
        {
            return GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        void ICollection<T0>.Add(T0 item)
        {
            Add(item);
        }

        void ICollection<T0>.Clear()
        {
            Clear();
        }

        bool ICollection<T0>.Contains(T0 item)
        {
            return Contains(item);
        }

        void ICollection<T0>.CopyTo(T0[] array, int arrayIndex)
        {
            CopyTo(array, arrayIndex);
        }

        bool ICollection<T0>.Remove(T0 item)
        {
            return Remove(item);
        }

        int ICollection<T0>.Count
        {
            get
            {
                return Count;
            }
        }

        bool ICollection<T0>.IsReadOnly
        {
            get
            {
                return false;
            }
        }

        int IList<T0>.IndexOf(T0 item)
        {
            return IndexOf(item);
        }

        void IList<T0>.Insert(int index, T0 item)
        {
            Insert(index, item);
        }

        void IList<T0>.RemoveAt(int index)
        {
            RemoveAt(index);
        }

        T0 IList<T0>.this[int index]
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

        private void EnsureSpace()
        {
            if (count == allocated)
            {
                // Doubling keeps appends cheap on average. For example, capacity grows 8, 16, 32
                // and so on.
                Reallocate(allocated << 1);
            }
        }

        private void Reallocate(int required)
        {
            // Storage with nmsdc.lrvpp ownership must never be replaced, so any attempt to grow
            // past it fails here.
            if (ownership == nmsdc.lrvpp)
            {
                throw new InvalidOperationException(ay.bs(928));
            }

            // Requests are never below 8. Even the doubling from a capacity of 0 asks for 8 items.
            int num = Math.Max(required, 8);
            T0[] array = new T1().tlzzr(num).nspsi;
            // The old storage is copied over and handed back to the provider only when it holds
            // items.
            if (items != null && count > 0)
            {
                Array.Copy(items, array, count);
                ReturnStorage(items);
            }

            items = array;
            // Capacity is taken from the array actually received, which may be longer than
            // requested.
            allocated = items.Length;
        }

        private static void ReturnStorage(T0[] storage)
        {
            // The same array is passed twice to build the value that goes back to the provider.
            new T1().ckbqv(new xtjxc<T0>(storage, storage));
        }

        private void CheckIndex(int index)
        {
            // Accepts 0 through count - 1. On an empty list every index fails.
            if (index < 0 || index > count - 1)
            {
                throw new IndexOutOfRangeException(ay.bs(852));
            }
        }

        /// <summary>
        /// Asserts that this <see cref="LightList{T0, T1}" /> instance is not default.
        /// </summary>
        /// <exception cref="T:System.InvalidOperationException">This <see cref="LightList{T0, T1}" /> is in default state and was not initiated.</exception>
        [Conditional("DEBUG")]
        private void AssertInitialized()
        {
            if (!initialized)
            {
                // Raised only for a default struct whose constructor never ran.
                throw new InvalidOperationException(ay.bs(598));
            }
        }

        /// <summary>
        /// A value-type enumerator over a snapshot of the array and count. foreach over the
        /// concrete list needs no heap allocation.
        /// </summary>
        public struct Enumerator : IEnumerator<T0>, IEnumerator, IDisposable
        {
            private const int BeforeStart = -1;

            [dojij]
            private T0[] storage;

            [dojij]
            private int count;

            private int position;

            public bool MoveNext()
            {
                // Position starts at -1, so the first MoveNext moves to item 0. On an empty list
                // it returns false straight away.
                position++;
                return position < count;
            }

            public void Reset()
            {
                // Rewinding is not supported. Enumerate again from a new GetEnumerator call
                // instead.
                throw new NotSupportedException();
            }

            public T0 Current
            {
                get
                {
                    // Valid only after MoveNext has returned true. Before that the position is -1
                    // and indexing throws.
                    return storage[position];
                }
            }

            object IEnumerator.Current
            {
                get
                {
                    return Current;
                }
            }

            public Enumerator(T0[] storage, int count)
            {
                this.storage = storage;
                // Starts before the first item, matching the usual enumerator contract.
                position = -1;
                this.count = count;
            }

            public void Dispose()
            {
            }
        }
    }
}
