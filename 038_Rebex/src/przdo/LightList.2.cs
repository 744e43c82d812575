using System;
using System.Collections.Generic;
using System.Linq;
using Rebex;

namespace przdo;
/// <summary>Represents a list of a fixed size, allowing fast add and remove operations, with support for working on external storage.</summary>
/// <typeparam name="T">Specifies the type of elements in the list.</typeparam>
internal ref struct LightList<T, TStorageProvider> where T : IEquatable<T> where TStorageProvider : struct, sglvs<T>
{
	public const int DefaultCapacity = 8;
	private const int NotFound = -1;
	private const int UnsetCapacity = -1;
	private const string UninitializedMessage = "LightList is uninitialized (default instance of struct).";
	private const string InvalidRangeMessage = "Invalid range in LightList.";
	private const string SharedStorageMessage = "Cannot grow storage due to the 'shared' ownership of the current storage.";
	private const string NotArrayBackedInnerMessage = "Cannot create ArrayView. The LightList is not backed by the Array. Consider using GetInnerSpan method.";
	private const string NotArrayBackedElementsMessage = "Cannot create ArrayView. The LightList is not backed by the Array. Consider using GetElementsSpan method.";
	private yhihj<T> storage;
	private Span<T> span;
	private int capacity;
	private int count;
	private elvlk ownership;
	private bool isInitialized;
	/// <summary>Initializes a new instance of the LightList class that is empty and has the specified initial capacity.</summary>
	/// <param name="initialCapacity">The number of elements that the new list can initially store.</param>
	/// <exception cref="T:System.ArgumentOutOfRangeException"><paramref name="initialCapacity" /> is less than 0.</exception>
	public LightList(int initialCapacity)
		: this()
	{
		if (initialCapacity < 0)
		{
			throw new ArgumentOutOfRangeException(bg.ck(22075));
		}
		// Capacity starts at -1 so that EnsureCapacity, which only acts when capacity is below the
		// request, always reallocates here, even for initialCapacity 0. As a result a new list
		// always owns a buffer of at least DefaultCapacity.
		capacity = -1;
		count = 0;
		span = default(Span<T>);
		ownership = elvlk.eevsp;
		isInitialized = true;
		storage = default(yhihj<T>);
		EnsureCapacity(initialCapacity);
	}
	/// <summary>Initializes a new instance of the LightList class that wraps the storage of the supplied <paramref name="initialData" />.</summary>
	public LightList(ArrayView<T> initialData, elvlk initialOwnership = elvlk.bxkvv)
		: this(initialData.CoalesceToArray().AsSpan(), elvlk.bxkvv)
	{
		span = initialData.CoalesceToArray();
		capacity = span.Length;
		count = 0;
		ownership = initialOwnership;
		storage = default(yhihj<T>);
		isInitialized = true;
	}
	/// <summary>Initializes a new instance of the LightList class that is empty and which will wrap a given <paramref name="buffer" /> as an internal storage.</summary>
	/// <param name="buffer">The external buffer to use as an internal storage.</param>
	public LightList(Span<T> buffer, elvlk initialOwnership = elvlk.bxkvv)
	{
		span = buffer;
		capacity = span.Length;
		count = 0;
		ownership = initialOwnership;
		storage = default(yhihj<T>);
		isInitialized = true;
	}
	/// <summary>
	/// This constructor is used by GetRange. It treats the whole array as elements, so count equals
	/// its length, and it marks the storage as owned so later growth is allowed.
	/// </summary>
	private LightList(T[] array)
	{
		storage = new yhihj<T>(array, array);
		span = array;
		capacity = array.Length;
		count = array.Length;
		ownership = elvlk.eevsp;
		isInitialized = true;
	}
	/// <summary>Gets the total count of elements the internal data structure can hold.</summary>
	public int Capacity => capacity;
	/// <summary>Gets the actual number of elements contained in the LightList.</summary>
	public int Count => count;
	/// <summary>Gets a value indicating whether the LightList is uninitialized (for structs).</summary>
	public bool IsUninitialized => !isInitialized;
	/// <summary>Gets the ownership specification for array instance.</summary>
	public elvlk Ownership => ownership;

	/// <summary>Gets the element at the specified index.</summary>
	/// <returns>The element at the specified index.</returns>
	/// <param name="index">The zero-based index of the element to get.</param>
	/// <exception cref="T:System.IndexOutOfRangeException">
	///         <paramref name="index" /> is less than 0.-or-<paramref name="index" /> is equal to or greater than Count.</exception>
	public ref T this[int index]
	{
		get
		{
			CheckIndex(index);
			return ref span[index];
		}
	}

	/// <summary>Adds an element to the LightList.</summary>
	public void Add(T item)
	{
		GrowIfFull();
		span[count++] = item;
	}
	public void AddRange(IEnumerable<T> items)
	{
		if (items == null)
		{
			throw new ArgumentNullException(bg.ck(16884));
		}
		foreach (T item in items)
		{
			Add(item);
		}
	}

	public void AddSpan(Span<T> items)
	{
		if (items.IsEmpty)
		{
			return;
		}
		int required = count + items.Length;
		EnsureCapacity(required);
		items.CopyTo(span.Slice(count));
		count += items.Length;
	}

	/// <summary>Performs binary search on the LightList.</summary>
	/// <param name="value">Value to look for.</param>
	/// <returns>If value is found in the LightList, returns its index. Otherwise, returns a negative number. This method is significantly faster than regular IndexOf.</returns>
	public int BinarySearch(T value)
	{
		return BinarySearch(0, count, value, null);
	}

	/// <summary>Performs binary search on the LightList.</summary>
	/// <param name="value">Value to look for.</param>
	/// <param name="comparer">IComparer to use for the search.</param>
	/// <returns>If value is found in the LightList, returns its index. Otherwise, returns a negative number. This method is significantly faster than regular IndexOf.</returns>
	public int BinarySearch(T value, IComparer<T> comparer)
	{
		return BinarySearch(0, count, value, comparer);
	}

	/// <summary>Performs binary search on the range in LightList.</summary>
	/// <param name="index">The zero-based starting index of the range to search.</param>
	/// <param name="length">The length of the range to search.</param>
	/// <param name="value">Value to look for.</param>
	/// <param name="comparer">IComparer to use for the search.</param>
	/// <returns>If value is found in the specified range in the LightList, returns its index. Otherwise, returns a negative number. This method is significantly faster than regular IndexOf.</returns>
	/// <exception cref="T:System.ArgumentOutOfRangeException">
	///   <para><paramref name="index" /> is less than 0.-or-<paramref name="length" /> is less than 0.</para>
	/// </exception>
	public int BinarySearch(int index, int length, T value, IComparer<T> comparer)
	{
		if (index < 0)
		{
			throw new ArgumentOutOfRangeException(bg.ck(22052));
		}
		if (length < 0)
		{
			throw new ArgumentOutOfRangeException(bg.ck(22314));
		}
		if (index + length > count)
		{
			throw new ArgumentException(bg.ck(16894));
		}
		comparer = comparer ?? Comparer<T>.Default;
		// xrpcj.wmjue selects between searching the span in place and searching a temporary array
		// copy. Both branches return an index relative to the slice, and the next line converts it
		// to a list index.
		int num = ((!xrpcj.wmjue) ? MemoryExtensions.BinarySearch(span.Slice(index, length), value, comparer) : Array.BinarySearch(span.Slice(index, length).ToArray(), value, comparer));
		// A miss returns -1, not the complement of the insertion point that the underlying
		// searches produce. Callers therefore cannot use the result to find where to insert.
		return (num >= 0) ? (num + index) : (-1);
	}

	public void Clear()
	{
		// The whole buffer is cleared, not just the first count elements. Slots past count are
		// zeroed too, so stale values do not remain reachable through GetInnerSpan.
		span.Clear();
		count = 0;
	}

	/// <summary>Gets a value indicating whether an element is in the LightList.</summary>
	/// <returns>
	///   <see langword="true" /> if item is found in the LightList; otherwise, <see langword="false" />.</returns>
	/// <param name="item">The value to locate in the LightList.</param>
	public bool Contains(T item)
	{
		return MemoryExtensions.IndexOf(span.Slice(0, count), item) > -1;
	}

	/// <summary>Copies the entire LightList to a compatible one-dimensional array, starting at the beginning of the target array.</summary>
	/// <param name="array">The one-dimensional array that is the destination of the elements copied from LightList. The array must have zero-based indexing.</param>
	/// <exception cref="T:System.ArgumentNullException">array</exception>
	/// <exception cref="T:System.ArgumentException">The number of elements in the source LightList is greater than the number of elements that the destination array can contain.</exception>
	public void CopyTo(T[] array)
	{
		CopyTo(array, 0);
	}

	/// <summary>Copies the entire LightList to a compatible one-dimensional array, starting at the specified index of the target array.</summary>
	/// <param name="array">The one-dimensional array that is the destination of the elements copied from LightList. The array must have zero-based indexing.</param>
	/// <param name="arrayIndex">The zero-based index in <c>array</c> at which copying begins.</param>
	/// <exception cref="T:System.ArgumentNullException">array</exception>
	/// <exception cref="T:System.ArgumentOutOfRangeException">
	///         <c>arrayIndex</c> is less than 0.</exception>
	/// <exception cref="T:System.ArgumentException">The number of elements in the source LightList is greater than the available space from <paramref name="arrayIndex" /> to the end of the destination array.</exception>
	public void CopyTo(T[] array, int arrayIndex)
	{
		CopyTo(0, array, arrayIndex, count);
	}

	/// <summary>Copies a range of elements to a compatible one-dimensional array, starting at the specified index of the target array.</summary>
	/// <param name="index">The zero-based starting index in LightList at which copying begins..</param>
	/// <param name="array">The one-dimensional array that is the destination of the elements copied from LightList. The array must have zero-based indexing.</param>
	/// <param name="arrayIndex">The zero-based index in <c>array</c> at which copying begins.</param>
	/// <param name="length">The number of elements to copy.</param>
	/// <exception cref="T:System.ArgumentNullException">array</exception>
	/// <exception cref="T:System.ArgumentOutOfRangeException">
	///   <para><paramref name="index" />, <paramref name="length" /> or <paramref name="arrayIndex" /> is less than 0.</para>
	/// </exception>
	/// <exception cref="T:System.ArgumentException">
	///   <para><paramref name="index" /> is in invalid range or the current LightList does not contain enough elements to be copied.</para>
	/// </exception>
	public void CopyTo(int index, T[] array, int arrayIndex, int length)
	{
		if (array == null)
		{
			throw new ArgumentNullException(bg.ck(22224));
		}
		if (index < 0)
		{
			throw new ArgumentOutOfRangeException(bg.ck(22052));
		}
		if (length < 0)
		{
			throw new ArgumentOutOfRangeException(bg.ck(22314));
		}
		if (arrayIndex >= 0)
		{
			// When the list is empty, any index passes this check. The range check that follows
			// then allows only a copy of length 0 at index 0.
			if (index > count - 1 && count != 0)
			{
				throw new ArgumentException(bg.ck(22052));
			}
			if (index + length > count)
			{
				throw new ArgumentException(bg.ck(16794));
			}
			ReadOnlySpan<T> readOnlySpan = span.Slice(index, length);
			// The destination window is exactly length elements starting at arrayIndex. A
			// destination that is too short is rejected by ArrayViewArrayExtensions.Slice or by CopyTo, not by the
			// checks above.
			readOnlySpan.CopyTo(ArrayViewArrayExtensions.Slice(array, arrayIndex, length));
			return;
		}
		throw new ArgumentOutOfRangeException(bg.ck(22234));
	}

	/// <summary>
	/// Ensures the raw storage can hold at least the given number of elements, reallocating it if required.
	/// </summary>
	/// <param name="requiredCapacity">The number of elements the storage must be able to hold.</param>
	/// <returns>Actual capacity of the internal storage.</returns>
	/// <exception cref="T:System.InvalidOperationException">The storage is shared so that it is impossible to reallocate it.</exception>
	public int EnsureCapacity(int requiredCapacity)
	{
		if (capacity < requiredCapacity)
		{
			Reallocate(requiredCapacity);
		}
		return capacity;
	}

	/// <summary>Provides a special value type enumerator. For internal use only.</summary>
	public Span<T>.Enumerator GetEnumerator()
	{
		return span.Slice(0, count).GetEnumerator();
	}

	/// <summary>Copies elements from the specified range to a new list.</summary>
	/// <param name="startIndex">The zero-based index at which the range starts.</param>
	/// <param name="length">The number of elements in the range.</param>
	/// <returns>A shallow copy of a range of elements in the source LightList.</returns>
	/// <exception cref="T:System.ArgumentOutOfRangeException"><paramref name="startIndex" /> and <paramref name="length" /> do not denote a valid range of elements.</exception>
	public LightList<T, TStorageProvider> GetRange(int startIndex, int length)
	{
		// The range is copied into a new array, so the result does not share storage with this
		// list. Invalid ranges are rejected by Span.Slice.
		return new LightList<T, TStorageProvider>(span.Slice(startIndex, length).ToArray());
	}

	/// <summary>Searches the LightList for a specified value, and returns the zero-based index of its first occurrence.</summary>
	/// <param name="item">The item.</param>
	public int IndexOf(T item)
	{
		return IndexOf(item, 0);
	}

	public int IndexOf(T item, int startIndex)
	{
		// The length is derived from startIndex. With count 5 and startIndex 2, positions 2
		// through 4 are searched.
		return IndexOf(item, startIndex, count - startIndex);
	}

	public int IndexOf(T item, int startIndex, int length)
	{
		if (startIndex + length > count)
		{
			throw new ArgumentOutOfRangeException(bg.ck(16794));
		}
		int num = MemoryExtensions.IndexOf(span.Slice(startIndex, length), item);
		return (num >= 0) ? (startIndex + num) : (-1);
	}

	/// <summary>Inserts an element at the specified index.</summary>
	/// <param name="index">The index to insert at.</param>
	/// <param name="item">The value.</param>
	public void Insert(int index, T item)
	{
		if (index < 0)
		{
			throw new ArgumentOutOfRangeException(bg.ck(22052));
		}
		if (index > count)
		{
			throw new ArgumentOutOfRangeException(bg.ck(22052));
		}
		if (index == count)
		{
			Add(item);
			return;
		}
		// Growth happens before the shift so that the slot at count exists when elements move
		// right by one.
		GrowIfFull();
		int num = count - index;
		// Span.CopyTo handles overlapping source and destination, which makes the rightward shift
		// within the same buffer correct.
		span.Slice(index, num).CopyTo(span.Slice(index + 1, num));
		count++;
		span[index] = item;
	}

	/// <summary>Inserts an IEnumerable into the LightList.</summary>
	/// <param name="index">The zero-based index at which the new elements should be inserted.</param>
	/// <param name="items">IEnumerable to insert.</param>
	/// <exception cref="T:System.ArgumentNullException">If items is null.</exception>
	/// <exception cref="T:System.ArgumentOutOfRangeException">If index is out of range.</exception>
	public void InsertRange(int index, IEnumerable<T> items)
	{
		if (index < 0)
		{
			throw new ArgumentOutOfRangeException(bg.ck(22052));
		}
		if (index > count)
		{
			throw new ArgumentOutOfRangeException(bg.ck(22052));
		}
		if (items == null)
		{
			throw new ArgumentNullException(bg.ck(22017));
		}
		// The sequence is enumerated twice, once to count it and once to copy it. It must yield
		// the same items both times, or count and the written slots will disagree.
		int num = items.Count();
		if (num == 0)
		{
			return;
		}
		EnsureCapacity(count + num);
		int num2 = count - index;
		// The tail moves right by num before the gap is filled. For example, inserting 2 items at
		// index 1 into a list of 4 moves 3 elements to positions 3 through 5.
		span.Slice(index, num2).CopyTo(span.Slice(index + num, num2));
		int num3 = index;
		foreach (T item in items)
		{
			span[num3++] = item;
		}
		count += num;
	}
	/// <summary>Searches the entire LightList for a specified value, and returns the zero-based index of its last occurence.</summary>
	/// <param name="item">T to look for.</param>
	/// <returns>The zero-based index of value within the entire LightList, if found; otherwise, -1.</returns>
	public int LastIndexOf(T item)
	{
		// The backward search starts at the last element. Its window covers the entire list: with
		// count 5, startIndex 4 and length 5 give positions 0 through 4.
		return LastIndexOf(item, count - 1, count);
	}

	/// <summary>Searches the LightList for a specified value, and returns the zero-based index of the last occurence within the first elements of the LightList.</summary>
	/// <param name="item">T to look for.</param>
	/// <param name="startIndex">The zero-based starting index of the backward search.</param>
	/// <returns>The zero-based index of the last occurrence of value within the first <c>startIndex</c> elements, if found; otherwise, –1.</returns>
	/// <exception cref="T:System.ArgumentOutOfRangeException">
	///         <paramref name="startIndex" /> is outside the range of valid indexes for the LightList.</exception>
	public int LastIndexOf(T item, int startIndex)
	{
		return LastIndexOf(item, startIndex, startIndex + 1);
	}

	public int LastIndexOf(T item, int startIndex, int length)
	{
		// An empty list returns -1 without validating the arguments, so the default startIndex of
		// -1 is accepted.
		if (count != 0)
		{
			if (startIndex < 0)
			{
				throw new ArgumentOutOfRangeException(bg.ck(22052));
			}
			if (length < 0)
			{
				throw new ArgumentOutOfRangeException(bg.ck(22314));
			}
			if (length > startIndex + 1)
			{
				throw new ArgumentOutOfRangeException(bg.ck(20123));
			}
			// The window ends at startIndex and extends length elements back. With startIndex 6
			// and length 3, positions 4 through 6 are searched.
			int num = startIndex - length + 1;
			int num2 = MemoryExtensions.LastIndexOf(span.Slice(num, length), item);
			return (num2 >= 0) ? (num + num2) : (-1);
		}
		return -1;
	}

	/// <summary>Removes the first occurrence of the specified element from the LightList.</summary>
	/// <param name="item">The value to remove from LightList.</param>
	/// <returns>
	///   <see langword="true" /> if <q>item</q> was successfully removed from the LightList; otherwise, <see langword="false" />.</returns>
	public bool Remove(T item)
	{
		int num = IndexOf(item);
		if (num == -1)
		{
			return false;
		}
		RemoveAt(num);
		return true;
	}

	/// <summary>Removes the element at the specified index of the LightList.</summary>
	/// <param name="index">The zero-based index of the element to remove.</param>
	/// <exception cref="T:System.ArgumentOutOfRangeException">
	///         <paramref name="index" /> is outside the range of valid indexes for the LightList.</exception>
	public void RemoveAt(int index)
	{
		if (index < 0)
		{
			throw new ArgumentOutOfRangeException(bg.ck(22052));
		}
		if (index >= count)
		{
			throw new ArgumentOutOfRangeException(bg.ck(22052));
		}
		// Removing the last element only decrements count and leaves its value in the buffer. The
		// middle-removal path below likewise leaves the old last slot holding a duplicate.
		if (index == count - 1)
		{
			count--;
			return;
		}
		int num = count - index - 1;
		span.Slice(index + 1, num).CopyTo(span.Slice(index, num));
		count--;
	}

	/// <summary>Removes a certain range of elements from the list.</summary>
	/// <param name="index">The zero-based index at which the range starts.</param>
	/// <param name="length">The number of elements in the range.</param>
	/// <exception cref="T:System.ArgumentOutOfRangeException"><paramref name="index" /> is less than zero.-or-<paramref name="length" /> is less than zero.</exception>
	/// <exception cref="T:System.ArgumentException"><paramref name="index" /> and <paramref name="length" /> do not denote a valid range of elements.</exception>
	public void RemoveRange(int index, int length)
	{
		if (index < 0)
		{
			throw new ArgumentOutOfRangeException(bg.ck(22052));
		}
		if (length < 0)
		{
			throw new ArgumentOutOfRangeException(bg.ck(22314));
		}
		int num = index + length;
		if (num > count)
		{
			throw new ArgumentException(bg.ck(16894));
		}
		// The removed slots are cleared before the tail is shifted over them. The tail then
		// overwrites the start of the cleared range, so slots past the new count may still hold
		// copies of the moved elements.
		span.Slice(index, length).Clear();
		int remaining = count - num;
		span.Slice(num, remaining).CopyTo(span.Slice(index, remaining));
		count -= length;
	}

	public void Reverse()
	{
		MemoryExtensions.Reverse(span.Slice(0, count));
	}

	public void Reverse(int index, int length)
	{
		if (index < 0)
		{
			throw new ArgumentOutOfRangeException(bg.ck(22052));
		}
		if (length < 0)
		{
			throw new ArgumentOutOfRangeException(bg.ck(22314));
		}
		if (index + length > count)
		{
			throw new ArgumentException(bg.ck(16794));
		}
		MemoryExtensions.Reverse(span.Slice(index, length));
	}

	public void TrimExcess()
	{
	}

	/// <summary>Returns the whole internal buffer. This operation never copies the data.</summary>
	public ReadOnlySpan<T> GetInnerSpan()
	{
		return span;
	}

	/// <summary>Returns the whole internal array.</summary>
	/// <returns>The array, or an empty one if the list is empty.</returns>
	/// <exception cref="T:System.InvalidOperationException">If the internal storage is not backed by an array.</exception>
	public ArrayView<T> GetInnerArray()
	{
		// An empty list returns ArrayView<T>.Empty before the storage is checked. An empty list over a
		// non-array buffer therefore does not throw here.
		if (count == 0)
		{
			return ArrayView<T>.Empty;
		}
		// Only storage obtained from the provider, or built by the array constructor, has ecuxa
		// set. Lists wrapping a caller's span or a ArrayView<T> do not.
		if (storage.ecuxa == null)
		{
			throw new InvalidOperationException(bg.ck(20100));
		}
		return storage.ecuxa;
	}

	/// <summary>Returns the slice of the element buffer. This operation never copies the data.</summary>
	public ReadOnlySpan<T> GetElementsSpan()
	{
		return span.Slice(0, count);
	}

	/// <summary>Returns the part of the internal array that holds the elements, using the count as the size.</summary>
	/// <returns>The array.</returns>
	/// <exception cref="T:System.InvalidOperationException">If the internal storage is not backed by an array.</exception>
	public ArrayView<T> GetElementsArray()
	{
		if (storage.ecuxa == null)
		{
			throw new InvalidOperationException(bg.ck(20335));
		}
		return ArrayViewArrayExtensions.Slice(storage.ecuxa, 0, count);
	}

	/// <summary>Releases the internal storage as a span and resets the LightList.</summary>
	public Span<T> ReleaseSpan()
	{
		// Ownership of the buffer passes to the caller. The list is left with no storage and an
		// owned state, so a later Add allocates a fresh buffer instead of touching the released
		// one.
		storage = default(yhihj<T>);
		Span<T> result = span;
		span = Span<T>.Empty;
		capacity = 0;
		count = 0;
		ownership = elvlk.eevsp;
		return result;
	}

	/// <summary>Releases the owned storage and empties the LightList.</summary>
	/// <returns><see langword="false" /> if the storage is shared; otherwise, <see langword="true" />.</returns>
	public bool Release()
	{
		bool result;
		// Shared storage is never handed to the provider, and the list keeps its contents
		// unchanged. Only owned storage is released and the list emptied.
		if (ownership == elvlk.bxkvv)
		{
			result = false;
		}
		else
		{
			span = Span<T>.Empty;
			count = 0;
			capacity = 0;
			TStorageProvider provider = default(TStorageProvider);
			// storage is reset after being returned to the provider, so a later Release or
			// Reallocate does not hand the same buffer to the provider again.
			provider.equaz(storage);
			storage = default(yhihj<T>);
			result = true;
		}
		return result;
	}

	/// <summary>Gets a <see cref="T:System.ReadOnlySpan`1" /> of data to the end of the LightList.</summary>
	/// <returns>A span.</returns>
	public ReadOnlySpan<T> GetSpan(int startIndex)
	{
		if (startIndex > count)
		{
			throw new ArgumentException(bg.ck(16817));
		}
		return span.Slice(startIndex, count - startIndex);
	}

	/// <summary>Gets a <see cref="T:System.ReadOnlySpan`1" /> of the given range of the LightList.</summary>
	/// <returns>A new <see cref="T:System.ReadOnlySpan`1" />.</returns>
	public ReadOnlySpan<T> GetSpan(int startIndex, int length)
	{
		// Only the end of the range is checked against count. A negative start or length is
		// rejected by Span.Slice.
		if (startIndex + length > count)
		{
			throw new ArgumentException(bg.ck(16817));
		}
		return span.Slice(startIndex, length);
	}

	/// <summary>Copies all the elements of the current LightList into a new array.</summary>
	/// <returns>An array containing copies of the elements of the LightList.</returns>
	public T[] ToArray()
	{
		return GetSpan(0, count).ToArray();
	}

	/// <summary>Converts current LightList to an array and releases its storage.</summary>
	/// <returns>An array containing copies of the elements of the LightList.</returns>
	public T[] ToArrayAndRelease()
	{
		T[] result = ToArray();
		Release();
		return result;
	}

	/// <summary>Returns a list which this instance represents.</summary>
	public List<T> ToList()
	{
		// When the list is backed by an array, the List is built from a view of its first count
		// elements. Otherwise the elements are copied out of the span first.
		T[] array = storage.ecuxa;
		ArrayView<T> elements;
		if (array != null)
		{
			elements = ArrayViewArrayExtensions.Slice(array, 0, count);
		}
		else
		{
			ReadOnlySpan<T> readOnlySpan = GetSpan(0, count);
			elements = readOnlySpan.ToArray();
		}
		return new List<T>(elements);
	}

	/// <summary>Returns a string that represents this instance.</summary>
	public override string ToString()
	{
		return roihn.dtqqj(bg.ck(16800), Capacity, Count, Ownership);
	}

	private void CheckIndex(int index)
	{
		// The comparison with count - 1 rejects every index on an empty list, including 0.
		if (index < 0 || index > count - 1)
		{
			throw new IndexOutOfRangeException(bg.ck(22052));
		}
	}

	/// <summary>
	/// Doubling zero stays zero, but Reallocate raises any request below DefaultCapacity to 8, so
	/// an empty owned list still grows. For example, capacity 8 becomes 16 on the ninth Add.
	/// </summary>
	private void GrowIfFull()
	{
		if (count == capacity)
		{
			Reallocate(capacity << 1);
		}
	}

	/// <summary>
	/// Reallocation is the only path that replaces the buffer, and it refuses when ownership is
	/// elvlk.bxkvv, so a list wrapping shared storage can only work within its original capacity.
	/// The new size never drops below DefaultCapacity: a request of 3 yields 8 slots, and capacity
	/// then takes the actual length of the span the provider returns, which may exceed the request.
	/// </summary>
	private void Reallocate(int newCapacity)
	{
		if (ownership == elvlk.bxkvv)
		{
			throw new InvalidOperationException(bg.ck(19990));
		}
		int size = Math.Max(newCapacity, DefaultCapacity);
		TStorageProvider provider = default(TStorageProvider);
		yhihj<T> newStorage = provider.yuhzc(size);
		Span<T> newSpan = newStorage.eavkf;
		// Old storage goes back to the provider only when it held elements. When count is zero the
		// old storage is kept out of the provider call entirely, which includes the empty default
		// storage set up by the int constructor.
		if (count > 0)
		{
			// The whole old span is copied, not just the first count elements. This works because
			// the new span is at least as long as the old one whenever growth is requested.
			span.CopyTo(newSpan);
			provider.equaz(storage);
		}
		storage = newStorage;
		span = newSpan;
		capacity = span.Length;
	}
}
