using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace lcfzw;

/// <summary>
/// Represents a strongly typed list of objects that can be accessed by index. Provides methods to search, sort, and manipulate lists.
/// Requires 'init' method to be called before any operations because it is a value type (default instance is not valid).
/// This struct is made to do an allocation of T[] array only when it's needed.
/// </summary>
internal ref struct LightList<TItem, TPool> where TItem : IEquatable<TItem> where TPool : struct, vkpxr<TItem>
{
	public const int DefaultCapacity = 8;

	private const int NotFound = -1;

	private const int UnallocatedCapacity = -1;

	private const string UninitializedMessage = "LightList is uninitialized (default instance of struct).";

	private const string InvalidRangeMessage = "Invalid range in LightList.";

	private const string SharedStorageMessage = "Cannot grow storage due to the 'shared' ownership of the current storage.";

	private const string NotArrayBackedInnerMessage = "Cannot create ArrayView. The LightList is not backed by the Array. Consider using GetInnerSpan method.";

	private const string NotArrayBackedElementsMessage = "Cannot create ArrayView. The LightList is not backed by the Array. Consider using GetElementsSpan method.";

	private gieia<TItem> storage;

	/// <summary>
	/// span over the underlying data
	/// </summary>
	private Span<TItem> buffer;

	private int allocatedCapacity;

	private int itemCount;

	private nmsdc ownership;

	private bool initialized;

	/// <summary>
	/// Capacity of the list (the number of elements that the list can store before resizing is required).
	/// </summary>
	public int Capacity => allocatedCapacity;

	/// <summary>
	/// Gets the number of elements contained in the <see cref="LightList{TItem, TPool}"/>.
	/// </summary>
	public int Count => itemCount;

	/// <summary>
	/// Gets a value indicating whether this instance is uninitialized (default instance of the struct).
	/// </summary>
	public bool IsUninitialized => !initialized;

	/// <summary>
	/// Gets the ownership type of the current storage.
	/// </summary>
	public nmsdc OwnershipType => ownership;

	/// <summary>
	/// Gets or sets the <typeparamref name="TItem" /> at the specified index.
	/// </summary>
	/// <value>
	/// The <typeparamref name="TItem" /> element at the specified index.
	/// </value>
	/// <param name="index">Index.</param>
	public ref TItem this[int index]
	{
		get
		{
			CheckIndex(index);
			return ref buffer[index];
		}
	}

	/// <summary>
	/// Creates a new instance of <see cref="LightList{TItem, TPool}"/> with the specified capacity.
	/// </summary>
	/// <param name="capacity">The capacity.</param>
	/// <exception cref="ArgumentOutOfRangeException"></exception>
	public LightList(int capacity)
	{
		if (capacity < 0)
		{
			throw new ArgumentOutOfRangeException(ay.bs(867));
		}

		// The capacity starts as -1 rather than 0, so that EnsureCapacity(0) still sees a
		// shortfall and allocates the minimum pooled buffer.
		ownership = nmsdc.mveuk;
		initialized = true;
		storage = default(gieia<TItem>);
		allocatedCapacity = -1;
		itemCount = 0;
		buffer = null;
		// This runs last because Grow reads ownership, itemCount and the empty buffer set above.
		EnsureCapacity(capacity);
	}

	/// <summary>
	/// Creates a new instance of <see cref="LightList{TItem, TPool}"/> using existing preAllocatedStorage and given ownership type.
	/// </summary>
	/// <param name="preAllocatedStorage">The underlying storage.</param>
	/// <param name="preAllocatedStorageOwnershipType">Determines how the preAllocatedStorage ownership will be handled.</param>
	/// <exception cref="ArgumentException"></exception>
	/// <exception cref="ArgumentOutOfRangeException"></exception>
	public LightList(ztdrq<TItem> preAllocatedStorage, nmsdc preAllocatedStorageOwnershipType = nmsdc.sbogn)
		: this(preAllocatedStorage.zhhwr().AsSpan(), nmsdc.hbauf)
	{
		buffer = preAllocatedStorage.zhhwr();
		allocatedCapacity = buffer.Length;
		itemCount = 0;
		ownership = preAllocatedStorageOwnershipType;
		storage = default(gieia<TItem>);
		initialized = true;
	}

	/// <summary>
	/// Creates a new instance of <see cref="LightList{TItem, TPool}"/> using existing preAllocatedSpan and given ownership type.
	/// </summary>
	/// <param name="preAllocatedSpan">The underlying storage.</param>
	/// <param name="preAllocatedStorageOwnershipType">Determines how the preAllocatedSpan ownership will be handled.</param>
	/// <exception cref="ArgumentException"></exception>
	/// <exception cref="ArgumentOutOfRangeException"></exception>
	public LightList(Span<TItem> preAllocatedSpan, nmsdc preAllocatedStorageOwnershipType = nmsdc.sbogn)
	{
		allocatedCapacity = preAllocatedSpan.Length;
		itemCount = 0;
		ownership = preAllocatedStorageOwnershipType;
		storage = default(gieia<TItem>);
		buffer = preAllocatedSpan;
		initialized = true;
	}

	/// <summary>
	/// Creates a new array-backed instance of <see cref="LightList{TItem, TPool}"/> using already allocated array.
	/// </summary>
	/// <param name="rangeList">The array whose elements become the list's elements.</param>
	private LightList(TItem[] rangeList)
	{
		// The same array is passed as both gieia arguments, so the storage counts as array-backed.
		// That lets GetInnerArrayView, GetElementsArrayView and ToList use it without copying.
		storage = new gieia<TItem>(rangeList, rangeList);
		buffer = rangeList;
		allocatedCapacity = rangeList.Length;
		// Unlike the other constructors, this one starts full: every slot of the array is already
		// an element.
		itemCount = rangeList.Length;
		ownership = nmsdc.mveuk;
		initialized = true;
	}

	/// <summary>
	/// Adds an element to the end of the list.
	/// </summary>
	/// <param name="elemToAdd">The element to add.</param>
	public void Add(TItem elemToAdd)
	{
		GrowIfFull();
		buffer[itemCount++] = elemToAdd;
	}

	/// <summary>
	/// Adds the elements of a collection to the end of the list.
	/// </summary>
	/// <param name="elemsToAdd">The elements to add.</param>
	/// <exception cref="System.ArgumentNullException">Occurs when <b>elemsToAdd</b> is <b>null</b>.</exception>
	public void AddRange(IEnumerable<TItem> elemsToAdd)
	{
		if (elemsToAdd == null)
		{
			throw new ArgumentNullException(ay.bs(858));
		}

		// Each Add may grow the storage, so the pooled buffer can be swapped several times for a
		// long sequence.
		foreach (TItem item in elemsToAdd)
		{
			Add(item);
		}
	}

	/// <summary>
	/// Adds the elements of a span to the end of the list.
	/// </summary>
	/// <param name="elemsToAdd">The elements to add.</param>
	/// <exception cref="System.ArgumentNullException">Occurs when <b>elemsToAdd</b> is a default span.</exception>
	public void AddRange(Span<TItem> elemsToAdd)
	{
		// A default span is treated like a null collection. An empty but non-default span passes
		// this check.
		if (elemsToAdd == default(Span<TItem>))
		{
			throw new ArgumentNullException(ay.bs(858));
		}

		// The list grows once for the whole span, not once per item. A span of length 0 with a
		// non-null reference is accepted and changes nothing.
		EnsureCapacity(itemCount + elemsToAdd.Length);
		elemsToAdd.CopyTo(buffer.Slice(itemCount));
		itemCount += elemsToAdd.Length;
	}

	/// <summary>
	/// Searches the sorted list for an element using the default comparer.
	/// </summary>
	/// <param name="elemToLookFor">The element to locate.</param>
	/// <returns>The zero-based index of the element, or -1 if it was not found.</returns>
	public int BinarySearch(TItem elemToLookFor)
	{
		return BinarySearch(0, itemCount, elemToLookFor, null);
	}

	/// <summary>
	/// Searches the sorted list for an element using the specified comparer.
	/// </summary>
	/// <param name="elemToLookFor">The element to locate.</param>
	/// <param name="comparer">The comparer to use, or <b>null</b> for the default comparer.</param>
	/// <returns>The zero-based index of the element, or -1 if it was not found.</returns>
	public int BinarySearch(TItem elemToLookFor, IComparer<TItem> comparer)
	{
		return BinarySearch(0, itemCount, elemToLookFor, comparer);
	}

	/// <summary>
	/// Searches a range of the sorted list for an element using the specified comparer.
	/// </summary>
	/// <param name="index">The zero-based starting index of the range to search.</param>
	/// <param name="count">The length of the range to search.</param>
	/// <param name="elemToLookFor">The element to locate.</param>
	/// <param name="comparer">The comparer to use, or <b>null</b> for the default comparer.</param>
	/// <returns>The zero-based index of the element, or -1 if it was not found.</returns>
	/// <exception cref="System.ArgumentOutOfRangeException">Thrown when <b>index</b> or <b>count</b> is negative.</exception>
	/// <exception cref="System.ArgumentException">Thrown when the range exceeds the list.</exception>
	public int BinarySearch(int index, int count, TItem elemToLookFor, IComparer<TItem> comparer)
	{
		if (index < 0)
		{
			throw new ArgumentOutOfRangeException(ay.bs(852));
		}

		if (count < 0)
		{
			throw new ArgumentOutOfRangeException(ay.bs(5214));
		}

		if (index + count > itemCount)
		{
			throw new ArgumentException(ay.bs(846));
		}

		IComparer<TItem> comparerToUse = comparer ?? Comparer<TItem>.Default;
		int num;
		// In this branch the range is first copied into a temporary array for Array.BinarySearch.
		// The result indexes are the same in both branches because both search the same slice.
		if (flvfj.xacag)
		{
			num = Array.BinarySearch(buffer.Slice(index, count).ToArray(), elemToLookFor, comparerToUse);
		}
		else
		{
			num = buffer.Slice(index, count).BinarySearch(elemToLookFor, comparerToUse);
		}

		// A miss is reported as plain -1. The bitwise complement of the insertion point that the
		// underlying search returns is dropped.
		if (num < 0)
		{
			return -1;
		}

		// The search ran on a slice starting at index, so the offset is added back. For example,
		// with index 4 and a hit at 2 inside the slice, the result is 6.
		return num + index;
	}

	/// <summary>
	/// Removes all elements from the list.
	/// </summary>
	public void Clear()
	{
		// The whole buffer is cleared, including slots past Count, so no stale references stay in
		// pooled storage.
		buffer.Clear();
		itemCount = 0;
	}

	/// <summary>
	/// Determines whether an element is in the list.
	/// </summary>
	/// <param name="elemToLookFor">The element to locate.</param>
	public bool Contains(TItem elemToLookFor)
	{
		return buffer.Slice(0, itemCount).IndexOf(elemToLookFor) > -1;
	}

	/// <summary>
	/// Copies the entire list to an array, starting at the beginning of the target array.
	/// </summary>
	/// <param name="array">The destination array.</param>
	public void CopyTo(TItem[] array)
	{
		CopyTo(array, 0);
	}

	/// <summary>
	/// Copies the entire list to an array, starting at the specified index of the target array.
	/// </summary>
	/// <param name="array">The destination array.</param>
	/// <param name="arrayIndex">The zero-based index in <paramref name="array" /> at which copying begins.</param>
	public void CopyTo(TItem[] array, int arrayIndex)
	{
		CopyTo(0, array, arrayIndex, itemCount);
	}

	/// <summary>
	/// Copies a range of elements from the list to an array, starting at the specified index of the target array.
	/// </summary>
	/// <param name="index">The zero-based index in the list at which copying begins.</param>
	/// <param name="array">The destination array.</param>
	/// <param name="arrayIndex">The zero-based index in <paramref name="array" /> at which copying begins.</param>
	/// <param name="count">The number of elements to copy.</param>
	/// <exception cref="System.ArgumentNullException">Occurs when <b>array</b> is <b>null</b>.</exception>
	/// <exception cref="System.ArgumentOutOfRangeException">Thrown when <b>index</b>, <b>arrayIndex</b> or <b>count</b> is negative.</exception>
	/// <exception cref="System.ArgumentException">Thrown when the range exceeds the list.</exception>
	public void CopyTo(int index, TItem[] array, int arrayIndex, int count)
	{
		if (array == null)
		{
			throw new ArgumentNullException(ay.bs(7881));
		}

		if (index < 0)
		{
			throw new ArgumentOutOfRangeException(ay.bs(852));
		}

		if (count < 0)
		{
			throw new ArgumentOutOfRangeException(ay.bs(5214));
		}

		if (arrayIndex < 0)
		{
			throw new ArgumentOutOfRangeException(ay.bs(818));
		}

		// For a non-empty list the start index must point at an existing item. For an empty list
		// the only valid call is index 0 with count 0.
		if (index > itemCount - 1 && itemCount != 0)
		{
			throw new ArgumentException(ay.bs(852));
		}

		if (index + count > itemCount)
		{
			throw new ArgumentException(ay.bs(807));
		}

		Span<TItem> source = buffer.Slice(index, count);
		// Only count slots of the target are written, starting at arrayIndex.
		source.CopyTo((Span<TItem>)okkgz.ypioj<TItem>(array, arrayIndex, count));
	}

	/// <summary>
	/// Ensures that the capacity of this list is at least the specified <paramref name="capacity" />.
	/// If the current capacity of the list is less than specified <paramref name="capacity" />,
	/// the capacity is increased by allocating a new underlying array.
	/// </summary>
	/// <param name="capacity">The minimum capacity to ensure.</param>
	/// <returns>The capacity of the list.</returns>
	public int EnsureCapacity(int capacity)
	{
		int num = allocatedCapacity;
		if (num < capacity)
		{
			Grow(capacity);
		}

		return allocatedCapacity;
	}

	/// <summary>
	/// Returns an enumerator over all elements in the list.
	/// </summary>
	/// <returns>The enumerator.</returns>
	public Span<TItem>.Enumerator GetEnumerator()
	{
		// The enumeration covers only the current items. It reads the live buffer, so changes made
		// during the loop are visible.
		return buffer[..itemCount].GetEnumerator();
	}

	/// <summary>
	/// Copies a range of elements from the <see cref="LightList{TItem, TPool}"/> to a new <see cref="LightList{TItem, TPool}"/>.
	/// </summary>
	/// <param name="index">The zero-based index at which to begin copying elements.</param>
	/// <param name="count">The number of elements to copy.</param>
	/// <exception cref="System.ArgumentOutOfRangeException">Thrown when <b>index</b> or <b>count</b> is out of range.</exception>
	public LightList<TItem, TPool> GetRange(int index, int count)
	{
		// The range is copied into a fresh array, so the new list never shares memory with this
		// one. Slice throws ArgumentOutOfRangeException for a bad index or count.
		return new LightList<TItem, TPool>(buffer.Slice(index, count).ToArray());
	}

	/// <summary>
	/// Returns the index within the list of the first occurrence of a specified value.
	/// </summary>
	/// <param name="elemToLookFor">The element to locate in the <see cref="LightList{TItem, TPool}"/>.</param>
	public int IndexOf(TItem elemToLookFor)
	{
		return IndexOf(elemToLookFor, 0);
	}

	/// <summary>
	/// Returns the index within the list of the first occurrence of a specified value. The search starts at a specified index position.
	/// </summary>
	/// <param name="elemToLookFor">The value to locate in the <see cref="LightList{TItem, TPool}"/>.</param>
	/// <param name="startIndex">The search starting position.</param>
	public int IndexOf(TItem elemToLookFor, int startIndex)
	{
		// This searches from startIndex to the end. A startIndex greater than Count makes the
		// count negative, and the slice then throws.
		return IndexOf(elemToLookFor, startIndex, itemCount - startIndex);
	}

	/// <summary>
	/// Returns the index within the list of the first occurrence of a specified value. The search starts at a specified index position.
	/// </summary>
	/// <param name="elemToLookFor">The value to locate in the <see cref="LightList{TItem, TPool}"/>.</param>
	/// <param name="startIndex">The search starting position.</param>
	/// <param name="count">The number of items to examine.</param>
	public int IndexOf(TItem elemToLookFor, int startIndex, int count)
	{
		// Only the upper bound is checked here. Negative arguments are rejected by Span.Slice.
		if (startIndex + count > itemCount)
		{
			throw new ArgumentOutOfRangeException(ay.bs(807));
		}

		int num = buffer.Slice(startIndex, count).IndexOf(elemToLookFor);
		if (num < 0)
		{
			return -1;
		}

		return startIndex + num;
	}

	/// <summary>
	/// Inserts an element into the list at the specified index. Elements from the specified index on are shifted.
	/// </summary>
	/// <param name="index">The zero-based index at which to insert <paramref name="elemToAdd" />.</param>
	/// <param name="elemToAdd">The element to be inserted.</param>
	public void Insert(int index, TItem elemToAdd)
	{
		if (index < 0 || index > itemCount)
		{
			throw new ArgumentOutOfRangeException(ay.bs(852));
		}

		// Inserting at Count is an append, so there is no tail to shift.
		if (index == itemCount)
		{
			Add(elemToAdd);
			return;
		}

		// Growth must happen before the shift, because the tail moves one slot past the current
		// Count.
		GrowIfFull();
		int num = itemCount - index;
		Span<TItem> span = buffer.Slice(index, num);
		// The source and target overlap by all but one item. Span.CopyTo copies overlapping ranges
		// as if through a temporary buffer.
		span.CopyTo(buffer.Slice(index + 1, num));
		itemCount++;
		buffer[index] = elemToAdd;
	}

	/// <summary>
	/// Inserts the elements of a collection into the <see cref="LightList{TItem, TPool}"/> at the specified index.
	/// </summary>
	/// <param name="index">The zero-based index at which the new elements should be inserted.</param>
	/// <param name="elemsToAdd">The elements to be inserted.</param>
	/// <exception cref="System.ArgumentOutOfRangeException">Thrown when <b>index</b> is out of range.</exception>
	/// <exception cref="System.ArgumentNullException">Occurs when <b>elemsToAdd</b> is <b>null</b>.</exception>
	public void InsertRange(int index, IEnumerable<TItem> elemsToAdd)
	{
		if (index < 0 || index > itemCount)
		{
			throw new ArgumentOutOfRangeException(ay.bs(852));
		}

		if (elemsToAdd == null)
		{
			throw new ArgumentNullException(ay.bs(793));
		}

		// The sequence is enumerated twice: once here to count it and again below to copy it. It
		// must yield the same items both times.
		int num = elemsToAdd.Count();
		if (num == 0)
		{
			return;
		}

		// The tail is moved right by num before the new items are written, so that they do not
		// overwrite it. Span.CopyTo handles the overlapping ranges.
		EnsureCapacity(itemCount + num);
		int num2 = itemCount - index;
		Span<TItem> span = buffer.Slice(index, num2);
		span.CopyTo(buffer.Slice(index + num, num2));
		int num3 = index;
		foreach (TItem item in elemsToAdd)
		{
			buffer[num3++] = item;
		}

		// Count is raised only after the copy, so a throwing enumerator leaves Count unchanged
		// even though slots may already be overwritten.
		itemCount += num;
	}

	/// <summary>
	/// Returns the zero-based index of the last occurrence of a value in the <see cref="LightList{TItem, TPool}"/>.
	/// </summary>
	/// <param name="elemToLookFor">The value to locate in the <see cref="LightList{TItem, TPool}"/>.</param>
	/// <returns></returns>
	/// <exception cref="System.ArgumentOutOfRangeException">Thrown when <b>index</b> is out of range.</exception>
	public int LastIndexOf(TItem elemToLookFor)
	{
		// With an empty list this passes startIndex -1. That is never validated, because the empty
		// check in the overload returns first.
		return LastIndexOf(elemToLookFor, itemCount - 1, itemCount);
	}

	/// <summary>
	/// Returns the zero-based index of the last occurrence of a value in the <see cref="LightList{TItem, TPool}"/>.
	/// </summary>
	/// <param name="elemToLookFor">The value to locate in the <see cref="LightList{TItem, TPool}"/>.</param>
	/// <param name="startIndex">The zero-based starting index of the backward search.</param>
	/// <exception cref="System.ArgumentOutOfRangeException">Thrown when <b>index</b> is out of range.</exception>
	public int LastIndexOf(TItem elemToLookFor, int startIndex)
	{
		return LastIndexOf(elemToLookFor, startIndex, startIndex + 1);
	}

	/// <summary>
	/// Returns the zero-based index of the last occurrence of a value in the <see cref="LightList{TItem, TPool}"/>.
	/// </summary>
	/// <param name="elemToLookFor">The value to locate in the <see cref="LightList{TItem, TPool}"/>.</param>
	/// <param name="startIndex">The zero-based starting index of the backward search.</param>
	/// <param name="count">The number of elements in the section to search.</param>
	/// <exception cref="System.ArgumentOutOfRangeException">Thrown when <b>index</b> or <b>count</b> is out of range.</exception>
	public int LastIndexOf(TItem elemToLookFor, int startIndex, int count)
	{
		if (itemCount == 0)
		{
			return -1;
		}

		if (startIndex < 0)
		{
			throw new ArgumentOutOfRangeException(ay.bs(852));
		}

		if (count < 0)
		{
			throw new ArgumentOutOfRangeException(ay.bs(5214));
		}

		// The window may not reach below index 0. This check does not compare startIndex with
		// Count.
		if (count > startIndex + 1)
		{
			throw new ArgumentOutOfRangeException(ay.bs(539));
		}

		// The search window ends at startIndex inclusive and holds count items. For startIndex 5
		// and count 3, it covers indexes 3 through 5.
		int num = startIndex + 1;
		int num2 = num - count;
		int num3 = buffer.Slice(num2, startIndex + 1 - num2).LastIndexOf(elemToLookFor);
		if (num3 < 0)
		{
			return -1;
		}

		// The match index is relative to the window, so the window start is added back.
		return num2 + num3;
	}

	/// <summary>
	/// Removes the first occurrence of a specified object from the list.
	/// </summary>
	/// <param name="elemToRemove">The object to remove from the <see cref="LightList{TItem, TPool}"/>.</param>
	public bool Remove(TItem elemToRemove)
	{
		int num;
		// The loop body returns on its first pass, so at most the first match is removed.
		while ((num = IndexOf(elemToRemove)) != -1)
		{
			RemoveAt(num);
			return true;
		}

		return false;
	}

	/// <summary>
	/// Removes the element at the specified index of the list.
	/// </summary>
	/// <param name="index">The zero-based index of the element to remove.</param>
	public void RemoveAt(int index)
	{
		if (index < 0 || index >= itemCount)
		{
			throw new ArgumentOutOfRangeException(ay.bs(852));
		}

		// Removing the last item only shrinks Count. The slot keeps its old value until it is
		// overwritten.
		if (index == itemCount - 1)
		{
			itemCount--;
			return;
		}

		int num = itemCount - index - 1;
		Span<TItem> span = buffer.Slice(index + 1, num);
		span.CopyTo(buffer.Slice(index, num));
		itemCount--;
	}

	/// <summary>
	/// Removes a range of elements from the list.
	/// </summary>
	/// <param name="index">The starting zero-based index of the range of elements to remove.</param>
	/// <param name="count">The number of elements to remove.</param>
	/// <exception cref="System.ArgumentOutOfRangeException">Thrown when <b>index</b> or <b>count</b> is negative.</exception>
	/// <exception cref="System.ArgumentException">Thrown when there are fewer than <b>count</b> elements starting at <b>index</b>.</exception>
	public void RemoveRange(int index, int count)
	{
		if (index < 0)
		{
			throw new ArgumentOutOfRangeException(ay.bs(852));
		}

		if (count < 0)
		{
			throw new ArgumentOutOfRangeException(ay.bs(5214));
		}

		int num = index + count;
		if (num > itemCount)
		{
			throw new ArgumentException(ay.bs(846));
		}

		// The removed range is cleared before the tail is moved over it. The slots freed at the
		// end of the list keep copies of the moved items.
		buffer.Slice(index, count).Clear();
		int length = itemCount - num;
		buffer.Slice(num, length).CopyTo(buffer.Slice(index, length));
		itemCount -= count;
	}

	/// <summary>
	/// Reverses the order of the elements in the entire list.
	/// </summary>
	public void Reverse()
	{
		buffer.Slice(0, itemCount).Reverse();
	}

	/// <summary>
	/// Reverses the order of the elements in the specified range.
	/// </summary>
	/// <param name="startIndex">The zero-based starting index of the range to reverse.</param>
	/// <param name="count">The number of elements in the range to reverse.</param>
	/// <exception cref="ArgumentOutOfRangeException">Thrown if <b>startIndex</b> or <b>count</b> is negative.</exception>
	/// <exception cref="ArgumentException">Thrown if the range exceeds the list.</exception>
	public void Reverse(int startIndex, int count)
	{
		if (startIndex < 0)
		{
			throw new ArgumentOutOfRangeException(ay.bs(852));
		}

		if (count < 0)
		{
			throw new ArgumentOutOfRangeException(ay.bs(5214));
		}

		if (startIndex + count > itemCount)
		{
			throw new ArgumentException(ay.bs(807));
		}

		buffer.Slice(startIndex, count).Reverse();
	}

	/// <summary>
	/// Does nothing; trimming the capacity is not supported in <see cref="LightList{TItem, TPool}"/>.
	/// </summary>
	public void TrimExcess()
	{
	}

	/// <summary>
	/// Returns a <see cref="ReadOnlySpan{T}"/> over internal <see cref="Span{T}"/> data. Note that the length of the <see cref="Span{T}"/> is bigger than the <see cref="Count"/>.
	/// </summary>
	public ReadOnlySpan<TItem> GetInnerSpan()
	{
		return buffer;
	}

	/// <summary>
	/// Gets a <see cref="ztdrq{T}"/> over internal array data. Note that its length is bigger than the <see cref="Count"/>.
	/// </summary>
	public ztdrq<TItem> GetInnerArrayView()
	{
		// An empty list yields the empty view before the array check, so even a span-backed list
		// succeeds here.
		if (itemCount == 0)
		{
			return ztdrq<TItem>.ctiuz;
		}

		if (storage.ertsi == null)
		{
			throw new InvalidOperationException(ay.bs(526));
		}

		return (ztdrq<TItem>)storage.ertsi;
	}

	/// <summary>
	/// Returns a <see cref="ReadOnlySpan{T}"/> over the elements of the list.
	/// </summary>
	public ReadOnlySpan<TItem> GetElementsSpan()
	{
		return buffer.Slice(0, itemCount);
	}

	/// <summary>
	/// Gets a <see cref="ztdrq{T}"/> over the elements of the list.
	/// </summary>
	public ztdrq<TItem> GetElementsArrayView()
	{
		// There is no empty-list shortcut here, so a span-backed list throws even when it has no
		// items.
		if (storage.ertsi == null)
		{
			throw new InvalidOperationException(ay.bs(679));
		}

		return okkgz.ypioj<TItem>(storage.ertsi, 0, itemCount);
	}

	/// <summary>
	/// Detaches the underlying span from the list and resets the list to an empty state.
	/// The storage is not returned to the pool and its contents are not cleared.
	/// </summary>
	public Span<TItem> DetachSpan()
	{
		storage = default(gieia<TItem>);
		Span<TItem> result = buffer;
		buffer = Span<TItem>.Empty;
		allocatedCapacity = 0;
		itemCount = 0;
		ownership = nmsdc.mveuk;
		return result;
	}

	/// <summary>
	/// If the storage is shared, this op is a no-op and returns FALSE. Otherwise, it empties the list, returns the storage to the pool and returns TRUE - this doesn't check the underlying reference, so use it wisely.
	/// </summary>
	public bool Release()
	{
		// For nmsdc.hbauf ownership, Release leaves the list unchanged, including its buffer and
		// Count.
		if (ownership == nmsdc.hbauf)
		{
			return false;
		}

		buffer = Span<TItem>.Empty;
		allocatedCapacity = 0;
		itemCount = 0;
		// The storage handle is passed to the pool and then reset. For a list built over a
		// caller span, the handle is the default gieia.
		TPool val = default(TPool);
		val.gaiee(storage);
		storage = default(gieia<TItem>);
		return true;
	}

	/// <summary>
	/// Returns a <see cref="ReadOnlySpan{T}"/> over the elements of the list, starting at the specified offset.
	/// </summary>
	/// <param name="start">The start offset.</param>
	public ReadOnlySpan<TItem> Slice(int start)
	{
		// A start equal to Count is allowed and yields an empty span.
		if (start > itemCount)
		{
			throw new ArgumentException(ay.bs(769));
		}

		return buffer.Slice(start, itemCount - start);
	}

	/// <summary>
	/// Returns a <see cref="ReadOnlySpan{T}"/> over the elements of the list.
	/// </summary>
	/// <param name="start">The start offset.</param>
	/// <param name="length">The length of the slice.</param>
	public ReadOnlySpan<TItem> Slice(int start, int length)
	{
		// Only the end of the range is checked. Negative values are rejected by Span.Slice.
		if (start + length > itemCount)
		{
			throw new ArgumentException(ay.bs(769));
		}

		return buffer.Slice(start, length);
	}

	/// <summary>
	/// Returns a new array containing the elements of the list.
	/// </summary>
	public TItem[] ToArray()
	{
		return Slice(0, itemCount).ToArray();
	}

	/// <summary>
	/// Returns a new array containing the elements of the list and releases the storage (see <see cref="Release"/>).
	/// </summary>
	public TItem[] ToArrayAndRelease()
	{
		// The copy is taken before Release, because Release drops the buffer and sets Count to 0.
		TItem[] result = ToArray();
		Release();
		return result;
	}

	/// <summary>
	/// Creates a new <see cref="List{T}"/> instance whose values are data from this instance.
	/// </summary>
	public List<TItem> ToList()
	{
		TItem[] rentedArray = storage.ertsi;
		// An array-backed list is passed as a view limited to Count. Otherwise the items are first
		// copied into an exact-size array. Either way, List<T> makes its own copy.
		ztdrq<TItem> collection = ((rentedArray != null) ? okkgz.ypioj<TItem>(rentedArray, 0, itemCount) : ((ztdrq<TItem>)Slice(0, itemCount).ToArray()));
		return new List<TItem>(collection);
	}

	/// <inheritdoc/>
	public override string ToString()
	{
		return peqfc.vllkt(ay.bs(1010), Capacity, Count, OwnershipType);
	}

	/// <summary>
	/// This check is compiled only in DEBUG builds. Release builds never run it.
	/// </summary>
	[Conditional("DEBUG")]
	private void AssertInitialized()
	{
		if (!initialized)
		{
			throw new InvalidOperationException(ay.bs(3389));
		}
	}

	private void CheckIndex(int index)
	{
		// The index must be in the range 0 to Count - 1. Slots past Count exist in the buffer but
		// are not readable through the indexer.
		if (index > itemCount - 1 || index < 0)
		{
			throw new IndexOutOfRangeException(ay.bs(852));
		}
	}

	/// <summary>
	/// Called before every single-item write. When the list is full, the capacity doubles, so 8
	/// items become 16 and then 32.
	/// </summary>
	private void GrowIfFull()
	{
		// This test relies on allocatedCapacity never being below itemCount. Every path that
		// writes past Count grows the storage first.
		if (itemCount == allocatedCapacity)
		{
			Grow(allocatedCapacity << 1);
		}
	}

	/// <summary>
	/// Replaces the storage with a larger one from TPool and copies over the whole current buffer,
	/// not only the first itemCount items. This is safe because the new storage is at least as
	/// large. Storage whose ownership is nmsdc.hbauf is never replaced; an attempt to grow it
	/// throws instead.
	/// </summary>
	private void Grow(int capacity)
	{
		switch (ownership)
		{
		case nmsdc.hbauf:
			throw new InvalidOperationException(ay.bs(928));
		default:
		{
			// The floor of 8 keeps zero or tiny requests from producing an unusable buffer. After
			// DetachSpan or Release the capacity is 0, so GrowIfFull asks for 0 << 1 = 0 and gets
			// 8.
			int num = Math.Max(capacity, 8);
			gieia<TItem> newStorage = default(TPool).caqrm(num);
			Span<TItem> docmo = newStorage.docmo;
			// The old storage goes back to the pool only when it held items. Its contents are
			// copied first, because after gaiee it may be handed out again.
			if (itemCount > 0)
			{
				buffer.CopyTo(docmo);
				default(TPool).gaiee(storage);
			}

			// storage, buffer and allocatedCapacity are updated together. The capacity is taken
			// from the span the pool actually returned, which may be longer than the requested
			// num.
			storage = newStorage;
			buffer = docmo;
			allocatedCapacity = buffer.Length;
			break;
		}
		}
	}
}
