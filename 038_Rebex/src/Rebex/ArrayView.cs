using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Rebex
{
	/// <summary>
	/// Represents an immutable view over an array or a linked list of arrays. This type has very limited number of allocations and is extremely fast. 
	/// The term "view" is used, because consumers of this type always operate on existing arrays.
	/// </summary>
	/// <typeparam name="T">The type of items in the view.</typeparam>
	/// <remarks>
	/// <para>
	/// Any modifications of the state of this type result in a new instance with the original view unmodified.
	/// </para>
	/// <para>
	/// Because <see cref="ArrayView{T}"/> can be backed by a linked list of arrays, it is neither <see cref="ICollection{T}"/> nor <see cref="IReadOnlyCollection{T}"/> to avoid the overhead of implementing members that are seldom used; an explicit cast to an array is better in such scenarios.
	/// </para>
	/// </remarks>
	internal readonly struct ArrayView<T> : IEquatable<ArrayView<T>>, IEnumerable<T>, IArrayViewSource<T>
	{
		private const int notFound = -1;
		private const int invalid = -1;
		private const string chainedCastToArraySegmentError = "Cannot cast chained (non-contiguous) ArrayView to ArraySegment. Consider using Coalesce method before casting.";
		private const string chainedCastToSpanError = "Cannot cast chained (non-contiguous) ArrayView to Span<T>. Consider using Coalesce method before casting.";
		private const string chainedCastToReadOnlySpanError = "Cannot cast chained (non-contiguous) ArrayView to ReadOnlySpan<T>. Consider using Coalesce method before casting.";
		private const string noContiguousBufferError = "Contiguous buffer is not available. Consider using Coalesce method.";
		private const string noResult = "No matching item found in the collection.";
		private const string noItemsMatchedPredicate = "No items matched the predicate";
		private const string notSingleError = "Sequence contains more than one matching element.";
		private const string noLastItem = "No last item, sequence was empty.";

		private static readonly ArrayView<T> empty;
		private static Func<T, T>? selfSelector;

		private readonly ArrayView<T>[]? linkedList;
		private readonly T[]? array;
		private readonly int offset;
		private readonly int count;

		static ArrayView()
		{
			// Both statics are set to default explicitly; Empty is therefore the all-default
			// struct, with no array, no list, offset 0 and count 0.
			empty = default;
			selfSelector = default;
		}

		/// <summary>
		/// Gets a canonical empty <see cref="ArrayView{T}"/>.
		/// </summary>
		public static ArrayView<T> Empty => empty;

		/// <summary>
		/// Initializes a new instance of the <see cref="ArrayView{T}"/> struct. The newly created <see cref="ArrayView{T}"/> represents all items of the specified array.
		/// </summary>
		/// <param name="array">The array representing the data of the <see cref="ArrayView{T}"/>.</param>
		public ArrayView(T[] array)
		{
			this.array = array ?? throw new ArgumentNullException(nameof(array));
			offset = 0;
			count = array.Length;
			linkedList = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ArrayView{T}"/> struct starting at the specified offset.
		/// </summary>
		/// <param name="array">The array representing the data of the <see cref="ArrayView{T}"/>.</param>
		/// <param name="offset">The number of array items to skip before start taking them.</param>
		/// <exception cref="ArgumentException">Offset is larger than the length of array, meaning the resulting <see cref="ArrayView{T}"/> would be empty.</exception>
		public ArrayView(T[] array, int offset)
			: this(array, offset, array.Length - offset)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ArrayView{T}"/> struct starting at the specified offset and taking the specified number of array items.
		/// </summary>
		/// <param name="array">The array representing the data of the <see cref="ArrayView{T}"/>.</param>
		/// <param name="offset">The number of array items to skip before start taking them.</param>
		/// <param name="count">The number of items that should be included in the <see cref="ArrayView{T}"/>.</param>
		/// <exception cref="ArgumentException">Offset is larger than the length of array, meaning the resulting <see cref="ArrayView{T}"/> would be empty. -or- The sum of offset and count is larger than the size of the <see cref="ArrayView{T}"/>.</exception>
		public ArrayView(T[] array, int offset, int count)
		{
			if (array is null)
				throw new ArgumentNullException(nameof(array));

			if (offset < 0 || offset > array.Length)
				throw new ArgumentException("Offset is larger than the length of array.");

			if (count < 0 || offset + count > array.Length)
				throw new ArgumentException("The sum of offset and count is larger than the size of the array.");

			this.array = array;
			this.offset = offset;
			this.count = count;
			linkedList = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ArrayView{T}"/> struct by linking the specified array views.
		/// </summary>
		/// <param name="linkedList">The list of <see cref="ArrayView{T}">ArrayViews</see> to link together to represent a bigger collection.</param>
		public ArrayView(params ArrayView<T>[] linkedList) : this(0, null, linkedList)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ArrayView{T}"/> struct by linking the specified array views starting at the specified offset and taking specified number of items.
		/// </summary>
		/// <param name="offset">The number of array items to skip before start taking them.</param>
		/// <param name="count">The number of items that should be included in the <see cref="ArrayView{T}"/>. You can specify <see langword="null"/> to select all remaining items.</param>
		/// <param name="linkedList">The list of <see cref="ArrayView{T}">ArrayViews</see> to link together to represent a bigger collection.</param>
		private ArrayView(int offset, int? count, params ArrayView<T>[] linkedList)
		{
			if (offset < 0)
				throw new ArgumentOutOfRangeException(nameof(offset));

			if (linkedList == null || linkedList.Length == 0)
			{
				this = Empty;
				return;
			}

			// A single part is reused as is only when the requested count equals its count
			// exactly. A null count (take all) never matches, so it falls through to the general
			// path.
			if (linkedList.Length == 1 && offset == 0 && linkedList[0].count == count)
			{
				this = linkedList[0];
				return;
			}

			// An explicit zero count short-circuits before the totals are computed, so the offset
			// is not checked against the parts' total in that case.
			if (count == 0)
			{
				this = Empty;
				return;
			}

			// totalCount starts at minus offset so that, after adding every part's count, it holds
			// the items available after the skipped prefix. For parts of 3 and 4 items with offset
			// 2, totalCount is -2 + 3 + 4 = 5.
			int totalCount = -offset;    //When counting total length of the linked list, we must skip first "offset" items.

			for (int i = 0; i < linkedList.Length; i++)
			{
				totalCount += linkedList[i].count;
			}

			if (totalCount == 0)
			{
				this = Empty;
				return;
			}

			// A null count means every item remaining after offset; an explicit count must fit
			// within totalCount, which the check below enforces.
			this.count = count ?? totalCount;

			if (this.count < 0 || this.count > totalCount)
				throw new ArgumentException("The sum of offset and count is bigger than total number of elements.");

			this.offset = offset;
			this.linkedList = linkedList;

			// If every covered part is a contiguous run of one array, the chain collapses into a
			// plain view over that array. For example, views over arr[0..3) and arr[3..5) become
			// one view over arr with offset 0 and count 5, so IsChained stays false and the span
			// and segment conversions keep working.
			if (Coalesce(out T[]? coalescedArray, out int? coalescedOffset))
			{
				this = new ArrayView<T>(coalescedArray!, coalescedOffset!.Value, this.count);
			}
		}

		/// <summary>
		/// Gets the array representing the data of the <see cref="ArrayView{T}"/>.
		/// </summary>
		public T[]? Array
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get
			{
				if (IsChained)
					ThrowInvalidOperationException(noContiguousBufferError);

				return array;
			}
		}

		/// <summary>
		/// Gets the zero-based offset of a <see cref="ArrayView{T}"/> in its <see cref="Array"/>. this offset does not mean that such an array contains all items preceding this offset.
		/// </summary>
		public int Offset
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get { return offset; }
		}

		/// <summary>
		/// Gets the number of items in the <see cref="ArrayView{T}"/>.
		/// </summary>
		public int Count
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get { return count; }
		}

		/// <summary>
		/// Gets the number of elements in the <see cref="ArrayView{T}"/>.
		/// </summary>
		public int Length
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get { return count; }
		}

		/// <summary>
		/// Gets a value indicating whether <see cref="ArrayView{T}"/> is a linked list of other array views.
		/// </summary>
		public bool IsChained
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get { return linkedList != null; }
		}

		/// <summary>
		/// Gets a value indicating whether <see cref="ArrayView{T}"/> is not a linked list of other array views.
		/// </summary>
		public bool IsNotChained
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get { return linkedList == null; }
		}

		/// <summary>
		/// Gets a value indicating whether <see cref="ArrayView{T}"/> is one contiguous piece of an array (not chained).
		/// </summary>
		public bool IsContiguous => IsNotChained;

		/// <summary>
		/// Gets the items of a non-chained (contiguous) <see cref="ArrayView{T}"/> as a <see cref="Span{T}"/>.
		/// </summary>
		public Span<T> Span => this;

		/// <summary>
		/// Same as <see cref="Skip(int)"/>.
		/// </summary>
		public ArrayView<T> Slice(int offset) => Skip(offset);

		/// <summary>
		/// Same as <see cref="Skip(int, int)"/>.
		/// </summary>
		public ArrayView<T> Slice(int offset, int count) => Skip(offset, count);

		/// <summary>
		/// Gets the linked list of <see cref="ArrayView{T}">ArrayViews</see> represented by this <see cref="ArrayView{T}"/>.
		/// </summary>
		public IEnumerable<ArrayView<T>> Chained
		{
			get
			{
				if (IsEmpty || IsNotChained)
					yield break;

				Locate(0, out int startIndex, out int startOffset);
				int remaining = count;

				// Pieces are trimmed so that together they cover exactly this view's count items.
				// The first piece is cut by the start offset, and any piece longer than what
				// remains is cut at its end.
				for (int i = startIndex; i < linkedList!.Length && remaining > 0; i++)
				{
					ArrayView<T> arrayView = linkedList[i];

					if (i == startIndex)
					{
						// The first piece may also be the last one, so it is limited both by the
						// items left after startOffset and by remaining.
						int portionItemCount = Math.Min(arrayView.count - startOffset, remaining);
						arrayView = arrayView.Skip(startOffset, portionItemCount);
					}
					else if (arrayView.count > remaining)
					{
						arrayView = arrayView.Skip(0, remaining);
					}

					yield return arrayView;

					remaining -= arrayView.count;
				}
			}
		}

		/// <summary>
		/// Gets the views linked in a chained <see cref="ArrayView{T}"/> (each may be chained again); same as <see cref="Chained"/>.
		/// </summary>
		public IEnumerable<ArrayView<T>> SubViews => Chained;

		/// <summary>
		/// Gets a value indicating whether this is a default <see cref="ArrayView{T}"/>, with neither an array nor linked views.
		/// </summary>
		public bool IsNull => array == null && linkedList == null;

		/// <summary>
		/// Gets this <see cref="ArrayView{T}"/> object.
		/// </summary>
		public ArrayView<T> AsArrayView => this;

		/// <summary>
		/// Same as <see cref="CoalesceCopy"/>: a chain that lies back to back in one array is already collapsed by the constructor.
		/// </summary>
		public ArrayView<T> Coalesce() => CoalesceCopy();

		/// <summary>
		/// Coalesces this <see cref="ArrayView{T}"/> to make it non-chained copy of itself allocating new memory if needed, e.g. if chained array was detected. In such a case, resulting <see cref="ArrayView{T}"/> will never be a linked list.
		/// </summary>
		/// <returns>Non-chained <see cref="ArrayView{T}"/> copy of itself.</returns>
		public ArrayView<T> CoalesceCopy()
		{
			if (IsNotChained) return this;

			return new ArrayView<T>(ToArray());
		}

		/// <summary>
		/// Gets a value indicating whether this <see cref="ArrayView{T}"/> is empty.
		/// </summary>
		public bool IsEmpty => Count == 0;

		/// <summary>
		/// Gets the item at the specified index.
		/// </summary>
		/// <param name="index">The index of the item to get.</param>
		/// <returns>The item at the specified index.</returns>
		/// <exception cref="IndexOutOfRangeException">Specified index is bigger than total count of all <see cref="ArrayView{T}"/> objects in the linked list or smaller than zero.</exception>
		public T this[int index]
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
			get
			{
				// An empty view may be default with a null array. It is routed to the chained path
				// so that ValidateIndex throws IndexOutOfRangeException instead of dereferencing
				// the null array.
				if(IsEmpty)
					return GetChainedItem(index);

				// The non-chained path validates the index and then indexes the backing array
				// directly.
				if (IsNotChained)
				{
					ValidateIndex(index);
					return array![offset + index];
				}

				return GetChainedItem(index);
			}

			[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
			set
			{
				// Same routing as the getter: an empty view reaches ValidateIndex, which always
				// throws for it.
				if (IsEmpty)
				{
					SetChainedItem(index, value);
					return;
				}

				if (IsNotChained)
				{
					ValidateIndex(index);
					array![offset + index] = value;
				}
				else
					SetChainedItem(index, value);
			}
		}

		/// <summary>
		/// Combines this <see cref="ArrayView{T}"/> with another one.
		/// </summary>
		/// <param name="other">The other <see cref="ArrayView{T}"/>.</param>
		/// <returns>New instance of the combined <see cref="ArrayView{T}"/>.</returns>
		public ArrayView<T> Combine(ArrayView<T> other)
		{
			// An empty side is dropped, so combining with Empty returns the other view unchanged,
			// with no chain created.
			if (other.IsEmpty)
				return this;

			if (IsEmpty)
				return other;

			return new ArrayView<T>(this, other);
		}

		/// <summary>
		/// Inverse combines this <see cref="ArrayView{T}"/> with another one.
		/// </summary>
		/// <param name="other">The other <see cref="ArrayView{T}"/>.</param>
		/// <returns>New instance of the combined <see cref="ArrayView{T}"/>.</returns>
		public ArrayView<T> InverseCombine(ArrayView<T> other)
		{
			if (other.IsEmpty)
				return this;

			if (IsEmpty)
				return other;

			// The argument goes first, so the other view's items precede this view's items.
			return new ArrayView<T>(other, this);
		}

		/// <summary>
		/// Skips the specified number of items and return copy of this <see cref="ArrayView{T}"/> starting at the specified offset.
		/// </summary>
		/// <param name="offset">The number of array items to skip before start taking them.</param>
		/// <returns>A new instance of the <see cref="ArrayView{T}"/> struct.</returns>
		/// <exception cref="ArgumentException">Offset is larger than the length of the <see cref="ArrayView{T}"/>, meaning after skipping, the resulting <see cref="ArrayView{T}"/> would be empty.</exception>
		public ArrayView<T> Skip(int offset)
		{
			if (offset < 0 || offset > Count)
				throw new ArgumentException("Offset is larger than the length of this ArrayView.");

			return Skip(offset, Count - offset);
		}

		/// <summary>
		/// Skips the specified number of items and return copy of this <see cref="ArrayView{T}"/> starting at the specified offset and taking the specified number of array items.
		/// </summary>
		/// <param name="offset">The number of array items to skip before start taking them.</param>
		/// <param name="count">The number of items that should be included in the newly created <see cref="ArrayView{T}"/>.</param>
		/// <returns>A new instance of the <see cref="ArrayView{T}"/> struct.</returns>
		public ArrayView<T> Skip(int offset, int count)
		{
			if (offset < 0)
				throw new ArgumentException("Offset must be zero or positive integer.");
			if (offset > Count)
				throw new ArgumentException("Offset cannot be greater than total count of all ArrayView objects in the linked list.");

			if (count < 0)
				throw new ArgumentException("Count must be zero or positive integer.");
			if (offset + count > Count)
				throw new ArgumentException("Sum of offset and count cannot be greater than total count of all ArrayView objects in the linked list.");

			//If this is the whole array, there is no need to create an alias.
			if(offset == 0 && count == Count)
				return this;

			//It is OK, if "count" is zero, because ArrayView can hold empty arrays.
			if (IsNotChained)
				return new ArrayView<T>(array!, offset + this.offset, count);

			// Skipping every item of a chain yields Empty. This check comes before Locate, which
			// would otherwise treat offset == Count as the last item.
			if (offset == Count)
				return Empty;

			// Skipping inside a chain returns a sub-view of a single part when the requested range
			// fits in it. Otherwise it builds a new chain over the same list, with offsets added
			// together, because the stored offset counts from the start of the list.
			Locate(offset, out int chainedItemIndex, out int chainedItemOffset);
			ArrayView<T> item = linkedList![chainedItemIndex];
			if (item.Count - chainedItemOffset < count)
				return new ArrayView<T>(offset + this.offset, count, this.linkedList!);

			return item.Skip(chainedItemOffset, count);
		}

		/// <summary>
		/// Determines the zero-based index of the first occurrence of the item in the linked list, using the default equality comparer.
		/// </summary>
		/// <param name="item"> The item to locate in the linked list.</param>
		/// <returns> The zero-based index of the first occurrence of item within the entire linked list, if found; otherwise, -1.</returns>
		public int IndexOf(T item)
		{
			if (IsEmpty) return -1;

			if (IsNotChained)
			{
				// Array.IndexOf searches the backing array from this.offset, so the result is an
				// absolute array index and must be turned back into an index within this view.
				int index = System.Array.IndexOf(array!, item, this.offset, count);

				if (index == -1)
					return -1;

				return index - offset;
			}

			int currentIndex = 0;

			// Each piece returns an index local to itself, so the counts of earlier pieces are
			// added to get the index within the whole view.
			foreach (ArrayView<T> arrayView in Chained)
			{
				int index = arrayView.IndexOf(item);

				if (index != -1)
					return index + currentIndex;

				currentIndex = currentIndex + arrayView.Count;
			}

			return -1;
		}

		/// <summary>
		/// Implicit conversion from <see cref="ArraySegment{T}"/> to non-chained (contiguous) <see cref="ArrayView{T}"/>.
		/// </summary>
		/// <param name="arraySegment">ArraySegment to convert from.</param>
		/// <returns>Non-chained (contiguous) <see cref="ArrayView{T}"/>.</returns>
		public static implicit operator ArrayView<T>(ArraySegment<T> arraySegment)
		{
			// A default ArraySegment has a null array and maps to Empty rather than failing in the
			// constructor.
			if (arraySegment.Array == null)
				return Empty;

			return new ArrayView<T>(arraySegment.Array, arraySegment.Offset, arraySegment.Count);
		}

		/// <summary>
		/// Implicit conversion from non-chained (contiguous) <see cref="ArrayView{T}"/> to <see cref="ArraySegment{T}"/>.
		/// </summary>
		/// <param name="arrayView">Non-chained (contiguous) <see cref="ArrayView{T}"/> to convert from.</param>
		public static implicit operator ArraySegment<T>(ArrayView<T> arrayView)
		{
			if (arrayView.IsChained)
				ThrowInvalidOperationException(chainedCastToArraySegmentError);

			// Array throws for chained views, so the IsChained check above only supplies the more
			// specific message.
			T[]? array = arrayView.Array;

			// Empty and default views have a null array; a zero-length array stands in so the
			// segment can still be constructed with offset 0 and count 0.
			if (array == null)
				array = new T[0];

			return new ArraySegment<T>(array, arrayView.Offset, arrayView.Count);
		}

		/// <summary>Defines an implicit conversion of a non-chained (contiguous) <see cref="ArrayView{T}"/> to a <see cref="Span{T}" />.</summary>
		/// <param name="arrayView">The source non-chained (contiguous) <see cref="ArrayView{T}"/> to be converted.</param>
		public static implicit operator Span<T>(ArrayView<T> arrayView)
		{
			if (arrayView.IsChained)
				ThrowInvalidOperationException(chainedCastToSpanError);

			T[]? array = arrayView.Array;

			// Same null-array substitution as for ArraySegment, so a default view converts to an
			// empty span.
			if (array == null)
				array = new T[0];

			return new Span<T>(array, arrayView.Offset, arrayView.Count);
		}

		/// <summary>Defines an implicit conversion of a non-chained (contiguous) <see cref="ArrayView{T}"/> to a <see cref="ReadOnlySpan{T}" />.</summary>
		/// <param name="arrayView">The source non-chained (contiguous) <see cref="ArrayView{T}"/> to be converted.</param>
		public static implicit operator ReadOnlySpan<T>(ArrayView<T> arrayView)
		{
			if (arrayView.IsChained)
				ThrowInvalidOperationException(chainedCastToReadOnlySpanError);

			T[]? array = arrayView.Array;

			// Same null-array substitution, giving an empty read-only span for a default view.
			if (array == null)
				array = new T[0];

			return new ReadOnlySpan<T>(array, arrayView.Offset, arrayView.Count);
		}

		/// <summary>
		/// Implicit conversion from array to <see cref="ArrayView{T}"/>.
		/// </summary>
		/// <param name="sourceArray">Array to convert from.</param>
		/// <returns>A new instance of the <see cref="ArrayView{T}"/> struct; or an <see cref="Empty"/> value if the input array is <see langword="null"/>.</returns>
		public static implicit operator ArrayView<T>(T[]? sourceArray)
		{
			if(sourceArray == null)
				return Empty;

			return new ArrayView<T>(sourceArray);
		}

		/// <summary>
		/// Explicit conversion from <see cref="ArrayView{T}"/> to array. This is a short version of <see cref="ToArray()"/>.
		/// </summary>
		/// <param name="arrayView"><see cref="ArrayView{T}"/> to convert from.</param>
		public static explicit operator T[](ArrayView<T> arrayView)
		{
			return arrayView.ToArray();
		}

		/// <summary>
		/// Copies the items in this <see cref="ArrayView{T}"/> to a new array. This is a longer version of an explicit array cast.
		/// </summary>
		/// <returns>An array containing all the items in the current instance.</returns>
		public T[] ToArray()
		{
			if (count == 0)
				return new T[0];
				
			var result = new T[Count];

			if (IsChained)
			{
				// The destination view advances past each copied piece, so the next piece is
				// written right after it in result.
				ArrayView<T> dest = result.AsArrayView();

				foreach (ArrayView<T> chainedItem in Chained)
				{
					chainedItem.CopyTo(dest);
					dest = dest.Skip(chainedItem.Count);
				}

				return result;
			}

			// For a plain view, one block copy from the backing array is enough.
			System.Array.Copy(array!, offset, result, 0, count);

			return result;
		}

		/// <summary>
		/// Returns the original array referenced by this <see cref="ArrayView{T}"/> if this <see cref="ArrayView{T}"/> represents the whole source array.
		/// If this <see cref="ArrayView{T}"/> represents a portion of the source array or it is a chained <see cref="ArrayView{T}"/>, it creates a new array and returns it.
		/// Because of this, usage of this method must be only limited to scenarios where user knows that result of the call will be the original array or a new array 
		/// (e.g., in unit tests to test a safe output of serializers).
		/// </summary>
		/// <returns>The original array referenced by this <see cref="ArrayView{T}"/> or a new array.</returns>
		public T[] CoalesceToArray()
		{
			if (IsEmpty)
				return new T[0];

			if (IsChained)
				return ToArray();

			// Only a view spanning the whole backing array returns that array itself. Writes to
			// the result then change the data seen by every view over it, whereas the other
			// branches return a fresh copy.
			if (count == array!.Length)
				return array;

			return ToArray();
		}

		/// <summary>
		/// Copies the items in this <see cref="ArrayView{T}"/> to another existing <see cref="ArrayView{T}"/>.
		/// </summary>
		/// <param name="other"><see cref="ArrayView{T}"/> to copy items to.</param>
		/// <exception cref="ArgumentException">Destination <see cref="ArrayView{T}"/> does not have sufficient capacity to accommodate the number of items in this <see cref="ArrayView{T}"/>.</exception>
		public void CopyTo(ArrayView<T> other)
		{
			// Capacity is checked before the empty shortcut, so copying even an empty view into a
			// smaller destination cannot pass this check.
			if (other.Count < Count)
				throw new ArgumentException("Destination ArrayView does not have sufficient capacity to accommodate the number of items in this ArrayView.");

			if (IsEmpty)
				return;

			// Block copy is only possible when both sides are plain arrays. Otherwise items are
			// copied one by one through the indexers, which locate each item in its part.
			if (IsNotChained && other.IsNotChained)
			{
				System.Array.Copy(array!, offset, other.array!, other.offset, count);
				return;
			}

			for (int i = 0; i < Count; i++)
			{
				other[i] = this[i];
			}
		}

		/// <summary>
		/// Determines whether this <see cref="ArrayView{T}"/> is equal to another.
		/// </summary>
		/// <param name="other">Other <see cref="ArrayView{T}"/> to compare with.</param>
		/// <returns><see langword="true"/> if <see cref="ArrayView{T}"/> are equal; <see langword="false"/> otherwise.</returns>
		public bool Equals(ArrayView<T> other)
		{
			// Equality compares array and linked-list references plus offset and count, not item
			// values. Two views with equal contents over different arrays are unequal, and a
			// chained view never equals a non-chained one.
			return Equals(array, other.array) && Equals(linkedList, other.linkedList) && offset == other.offset && count == other.count;
		}

		/// <summary>Returns an enumerator that iterates through the <see cref="ArrayView{T}"/>.</summary>
		/// <returns>An enumerator for the <see cref="ArrayView{T}"/>.</returns>
		public Enumerator GetEnumerator()
		{
			return new Enumerator(this);
		}

		IEnumerator<T> IEnumerable<T>.GetEnumerator()
		{
			return new Enumerator(this);
		}

		/// <summary>Calculates hash code of this object.</summary>
		/// <returns>The hash code of this object.</returns>
		public override int GetHashCode()
		{
			unchecked
			{
				// The hash mixes the same four fields as Equals, each multiplied by 397 in
				// unchecked arithmetic, so equal views produce equal hashes and overflow wraps
				// instead of throwing.
				int hashCode = linkedList != null ? linkedList.GetHashCode() : 0;
				hashCode = (hashCode * 397) ^ (array != null ? array.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ offset;
				hashCode = (hashCode * 397) ^ count;
				return hashCode;
			}
		}

		/// <summary>Returns a string that represents this <see cref="ArrayView{T}"/>.</summary>
		/// <returns>String in format "ArrayView[T] offset = {offset} count = {count}".</returns>
		public override string ToString()
		{
			if (IsChained)
				return $"ArrayView[{typeof(T).Name}] chained offset = {Offset} count = {Count}";
			else
				return $"ArrayView[{typeof(T).Name}] backingArrayLength = {array?.Length ?? 0} offset = {Offset} count = {Count}";
		}

		/// <summary>
		/// Determines whether this <see cref="ArrayView{T}"/> is equal to another object.
		/// </summary>
		/// <param name="obj">Other object to compare with.</param>
		/// <returns><see langword="true"/> if the type of object is equal to <see cref="ArrayView{T}"/> and items of both objects are equal; <see langword="false"/> otherwise.</returns>
		public override bool Equals(object? obj)
		{
			if (ReferenceEquals(null, obj))
				return false;
			
			return obj is ArrayView<T> && Equals((ArrayView<T>)obj);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return ((IEnumerable<T>)this).GetEnumerator();
		}

		/// <summary>
		/// Determines whether this left <see cref="ArrayView{T}"/> is equal to right <see cref="ArrayView{T}"/>.
		/// </summary>
		/// <param name="left">Left operand.</param>
		/// <param name="right">Right operand.</param>
		/// <returns><see langword="true"/> if <see cref="ArrayView{T}"/> are equal; <see langword="false"/> otherwise.</returns>
		public static bool operator ==(ArrayView<T> left, ArrayView<T> right)
		{
			return left.Equals(right);
		}

		/// <summary>
		/// Determines whether this left <see cref="ArrayView{T}"/> is not equal to right <see cref="ArrayView{T}"/>.
		/// </summary>
		/// <param name="left">Left operand.</param>
		/// <param name="right">Right operand.</param>
		/// <returns><see langword="true"/> if <see cref="ArrayView{T}"/> are not equal; <see langword="false"/> otherwise.</returns>
		public static bool operator !=(ArrayView<T> left, ArrayView<T> right)
		{
			return !left.Equals(right);
		}

		#region "LINQ-like methods follow here, but because we do not implement IReadOnlyCollection<T> and IReadOnlyList<T> to simplify the implementation and make it faster, we had to implement them here"
		#region Any/All

		/// <summary>
		/// Determines whether any elements of this <see cref="ArrayView{T}"/>.
		/// </summary>
		/// <returns><see langword="true"/> if any elements of this <see cref="ArrayView{T}"/>; otherwise, <see langword="false"/>.</returns>
		public bool Any()
		{
			return !IsEmpty;
		}

		/// <summary>
		/// Determines whether any element of this <see cref="ArrayView{T}"/> satisfies a condition.
		/// </summary>
		/// <param name="predicate">A function to test each element for a condition.</param>
		/// <returns><see langword="true"/> if any elements in the <see cref="ArrayView{T}"/> pass the test in the specified predicate; otherwise, <see langword="false"/>.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="predicate"/> is <see langword="null"/>.</exception>
		public bool Any(Func<T, bool> predicate)
		{
			if (predicate == null)
				ThrowArgumentNullException(nameof(predicate));

			if (IsEmpty)
				return false;

			foreach (T item in this)
			{
				if (predicate(item))
					return true;
			}

			return false;
		}
		#endregion

		#region First/FirstOrDefault

		/// <summary>
		/// Returns the first element in a <see cref="ArrayView{T}"/>.
		/// </summary>
		/// <returns>Value of type <typeparamref name="T"/> being the first element in the <see cref="ArrayView{T}"/>.</returns>
		/// <remarks>
		/// If the <see cref="ArrayView{T}"/> is empty, default(<typeparamref name="T"/>) is returned.
		/// </remarks>
		public T FirstOrDefault()
		{
			if (IsEmpty)
				return default(T)!;

			return this[0];
		}

		/// <summary>
		/// Returns the first element in a <see cref="ArrayView{T}"/>.
		/// </summary>
		/// <returns>Value of type <typeparamref name="T"/> being the first element in the <see cref="ArrayView{T}"/>.</returns>
		/// <exception cref="InvalidOperationException">The <see cref="ArrayView{T}"/> is empty.</exception>
		public T FirstOrThrow()
		{
			if (IsEmpty)
				ThrowInvalidOperationException(noResult);

			return this[0];
		}

		/// <summary>
		/// Returns the first element of a <see cref="ArrayView{T}"/> that satisfies a specified condition.
		/// </summary>
		/// <param name="predicate">A function to test each element for a condition.</param>
		/// <returns>Value of type <typeparamref name="T"/> being the first element in the <see cref="ArrayView{T}"/>.</returns>		
		public T FirstOrDefault(Func<T, bool> predicate)
		{
			return GetFirstOrDefault(predicate, false);
		}

		/// <summary>
		/// Returns the first element of a <see cref="ArrayView{T}"/> that satisfies a specified condition.
		/// </summary>
		/// <param name="predicate">A function to test each element for a condition.</param>
		/// <returns>Value of type <typeparamref name="T"/> being the first element in the <see cref="ArrayView{T}"/>.</returns>
		/// <exception cref="InvalidOperationException">No element satisfies the condition in <paramref name="predicate"/> or the <see cref="ArrayView{T}"/> is empty.</exception>
		public T FirstOrThrow(Func<T, bool> predicate)
		{
			return GetFirstOrDefault(predicate, true);
		}

		#endregion

		#region Single/SingleOrDefault

		/// <summary>
		/// Returns the only element in a <see cref="ArrayView{T}"/> or throws an exception if the <see cref="ArrayView{T}"/> does not contain exactly one element.
		/// </summary>
		/// <returns>Value of type <typeparamref name="T"/> being the only element in the <see cref="ArrayView{T}"/>.</returns>
		/// <exception cref="InvalidOperationException"><see cref="Count"/> is not 1.</exception>
		/// <remarks>
		/// If the <see cref="ArrayView{T}"/> is empty, default(<typeparamref name="T"/>) is returned.
		/// </remarks>
		public T SingleOrDefault()
		{
			if (IsEmpty)
				return default!;

			if (Count > 1)
				ThrowInvalidOperationException(notSingleError);

			return this[0];
		}

		/// <summary>
		/// Returns the only element in a <see cref="ArrayView{T}"/> or throws an exception if the <see cref="ArrayView{T}"/> does not contain exactly one element.
		/// </summary>
		/// <returns>Value of type <typeparamref name="T"/> being the only element in the <see cref="ArrayView{T}"/>.</returns>
		/// <exception cref="InvalidOperationException"><see cref="Count"/> is not 1.</exception>
		/// <remarks>
		/// If the <see cref="ArrayView{T}"/> is empty, InvalidOperationException is thrown.
		/// </remarks>
		public T SingleOrThrow()
		{
			if (IsEmpty)
				ThrowInvalidOperationException(noResult);
			
			if (Count > 1)
				ThrowInvalidOperationException(notSingleError);

			return this[0];
		}

		/// <summary>
		/// Returns the only element of a <see cref="ArrayView{T}"/> that satisfies a specified condition, or throws an exception if more than one such element exists.
		/// </summary>
		/// <param name="predicate">A function to test an element for a condition.</param>
		/// <returns>Value of type <typeparamref name="T"/> being the only element in the <see cref="ArrayView{T}"/>.</returns>
		public T SingleOrDefault(Func<T, bool> predicate)
		{
			return GetSingleOrDefault(predicate, false);
		}

		/// <summary>
		/// Returns the only element of a <see cref="ArrayView{T}"/> that satisfies a specified condition, or throws an exception if more than one such element exists.
		/// </summary>
		/// <param name="predicate">A function to test an element for a condition.</param>
		/// <returns>Value of type <typeparamref name="T"/> being the only element in the <see cref="ArrayView{T}"/>.</returns>
		/// <exception cref="InvalidOperationException">The <see cref="ArrayView{T}"/> is empty -or- no element satisfies the condition in <paramref name="predicate"/> -or- more than one element satisfies the condition in <paramref name="predicate"/>.</exception>
		public T SingleOrThrow(Func<T, bool> predicate)
		{
			return GetSingleOrDefault(predicate, true);
		}
		#endregion

		#region Last/LastOrDefault

		/// <summary>
		/// Returns the last element in a <see cref="ArrayView{T}"/>.
		/// </summary>
		/// <returns>Value of type <typeparamref name="T"/> being the last element in the <see cref="ArrayView{T}"/>.</returns>
		/// <remarks>
		/// If the <see cref="ArrayView{T}"/> is empty, default(<typeparamref name="T"/>) is returned.
		/// </remarks>
		public T LastOrDefault()
		{
			if (IsEmpty)
				return default!;

			return this[Count - 1];
		}

		/// <summary>
		/// Returns the last element in a <see cref="ArrayView{T}"/>.
		/// </summary>
		/// <returns>Value of type <typeparamref name="T"/> being the last element in the <see cref="ArrayView{T}"/>.</returns>
		/// <exception cref="InvalidOperationException">The <see cref="ArrayView{T}"/> is empty.</exception>
		public T LastOrThrow()
		{
			if (IsEmpty)
				ThrowInvalidOperationException(noLastItem);

			return this[Count - 1];
		}

		/// <summary>
		/// Returns the last element of a <see cref="ArrayView{T}"/> that satisfies a specified condition.
		/// </summary>
		/// <param name="predicate">A function to test an element for a condition.</param>
		/// <returns>Value of type <typeparamref name="T"/> being the last element in the <see cref="ArrayView{T}"/>.</returns>
		public T LastOrDefault(Func<T, bool> predicate)
		{
			return GetLastOrDefault(predicate, false);
		}

		/// <summary>
		/// Returns the last element of a <see cref="ArrayView{T}"/> that satisfies a specified condition.
		/// </summary>
		/// <param name="predicate">A function to test an element for a condition.</param>
		/// <returns>Value of type <typeparamref name="T"/> being the last element in the <see cref="ArrayView{T}"/>.</returns>
		/// <exception cref="InvalidOperationException">The is no element in <paramref name="predicate"/> -or- no element satisfies the condition in <paramref name="predicate"/>.</exception>
		public T LastOrThrow(Func<T, bool> predicate)
		{
			return GetLastOrDefault(predicate, true);
		}
		#endregion

		/// <summary>
		/// Returns a value that indicates whether a value is present in the <see cref="ArrayView{T}"/>.  
		/// </summary>
		/// <param name="item">A value to locate in the <see cref="ArrayView{T}"/>.</param>
		/// <returns>true if <paramref name="item"/> is found in the <see cref="ArrayView{T}"/>; otherwise, false.</returns>
		public bool Contains(T item)
		{
			return Contains(item, EqualityComparer<T>.Default);
		}

		/// <summary>
		/// Returns a value that indicates whether a value is present in the <see cref="ArrayView{T}"/>.  
		/// </summary>
		/// <param name="item">A value to locate in the <see cref="ArrayView{T}"/>.</param>
		/// <param name="equalityComparer">The <see cref="EqualityComparer{T}"/> to use when comparing equality.</param>
		/// <returns>true if <paramref name="item"/> is found in the <see cref="ArrayView{T}"/>; otherwise, false.</returns>
		public bool Contains(T item, EqualityComparer<T> equalityComparer)
		{
			if (IsEmpty)
				return false;

			// A null comparer falls back to the default comparer instead of failing.
			equalityComparer = equalityComparer ?? EqualityComparer<T>.Default;

			foreach (T arrayItem in this)
			{
				if (equalityComparer.Equals(arrayItem, item))
					return true;
			}

			return false;
		}

		/// <summary>Determines whether all elements of a sequence satisfy a condition.</summary>
		/// <param name="predicate">A function to test each element for a condition.</param>
		/// <returns><see langword="true" /> if every element of the source sequence passes the test in the specified <see cref="T:System.Func{TResult}"></see>; otherwise, <see langword="false" />.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="predicate">predicate</paramref> is <see langword="null" />.</exception>
		public bool All(Func<T, bool> predicate)
		{
			if (predicate == null)
				ThrowArgumentNullException(nameof(predicate));

			// An empty view satisfies All for any non-null predicate, matching LINQ semantics.
			if (IsEmpty)
				return true;

			foreach (T arrayItem in this)
			{
				if (!predicate(arrayItem))
					return false;
			}

			return true;
		}

		/// <summary>Applies an accumulator function over a sequence.</summary>
		/// <param name="seed">The initial accumulator value.</param>
		/// <param name="func">An accumulator function to invoke on each element.</param>
		/// <typeparam name="TReturn">The type of the accummulated value.</typeparam>
		/// <returns>The final accumulator value.</returns>
		public TReturn Aggregate<TReturn>(TReturn seed, Func<TReturn, T, TReturn> func)
		{
			if (func is null)
				throw new ArgumentNullException(nameof(func));

			// With no items, the accumulator function is never called and the seed is returned as
			// is.
			if (IsEmpty)
				return seed;

			TReturn result = seed;

			foreach (T arrayItem in this)
			{
				result = func(result, arrayItem);
			}

			return result;
		}

		/// <summary>Applies an accumulator function over a sequence. The specified seed value is used as the initial accumulator value, and the specified function is used to select the result value.</summary>
		/// <param name="seed">The initial accumulator value.</param>
		/// <param name="func">An accumulator function to invoke on each element.</param>
		/// <param name="resultSelector">A function to transform the final accumulator value into the result value.</param>
		/// <typeparam name="TReturn">The type of the final result.</typeparam>
		/// <typeparam name="TAccumulate">The type of the accummulated value.</typeparam>
		/// <returns>The transformed final accumulator value.</returns>
		public TReturn Aggregate<TAccumulate, TReturn>(TAccumulate seed, Func<TAccumulate, T, TAccumulate> func, Func<TAccumulate, TReturn> resultSelector)
		{
			if (resultSelector == null)
				throw new ArgumentNullException(nameof(resultSelector));

			// Aggregate checks func for null only after resultSelector has been checked here.
			return resultSelector(Aggregate(seed, func));
		}

		private T GetFirstOrDefault(Func<T, bool> predicate, bool throwIfNotFound)
		{
			if (predicate == null)
				ThrowArgumentNullException(nameof(predicate));

			if (IsEmpty)
				return EmptyCollectoinResult(throwIfNotFound);

			foreach (T item in this)
			{
				if (predicate(item))
					return item;
			}

			return EmptyCollectoinResult(throwIfNotFound);
		}

		private T GetSingleOrDefault(Func<T, bool> predicate, bool throwIfNotFound)
		{
			if (predicate == null)
				ThrowArgumentNullException(nameof(predicate));

			if (IsEmpty)
				return EmptyCollectoinResult(throwIfNotFound);

			bool hasResult = false;
			//Setting to defaullt value to prevent "use of unassigned local variable" compiler error.
			T result = default!;

			// The predicate is tested on every item. A second match throws at once, so for a
			// throwing predicate the call stops at the point where the second match is found.
			foreach (T item in this)
			{
				if (!predicate(item))
					continue;

				if (hasResult)
				{
					ThrowInvalidOperationException(notSingleError);
				}

				hasResult = true;
				result = item;
			}

			// With no match, the throwing variant reports noResult. The default variant returns
			// default(T), which is the initial value of result.
			if (!hasResult && throwIfNotFound)
				ThrowInvalidOperationException(noResult);

			return result;
		}

		private T GetLastOrDefault(Func<T, bool> predicate, bool throwIfNotFound)
		{
			if (predicate == null)
				ThrowArgumentNullException(nameof(predicate));

			if (IsEmpty)
				return EmptyCollectoinResult(throwIfNotFound);

			// The search runs backwards through the indexer, so the first match found is the last
			// one in order.
			for (int i = Count - 1; i >= 0; i--)
			{
				T item = this[i];

				if (predicate(item))
					return item;
			}
			
			return EmptyCollectoinResult(throwIfNotFound);
		}

		/// <summary>Creates a <see cref="Dictionary{TKey,TValue}"/> from an <see cref="ArrayView{T}"/> according to a specified key selector function.</summary>
		/// <param name="keySelector">A function to extract a key from each element.</param>
		/// <typeparam name="TKey">The type of the key returned by <paramref name="keySelector"/>.</typeparam>
		/// <exception cref="ArgumentNullException"><paramref name="keySelector"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentException">The selected key is <see langword="null"/> for an element in the source sequence.</exception>
		/// <returns>A <see cref="Dictionary{TKey,TValue}"/> that contains selected keys and values.</returns>
		public Dictionary<TKey, T> ToDictionary<TKey>(Func<T, TKey> keySelector)
		{
			return ToDictionary(keySelector, Self());
		}

		/// <summary>Creates a <see cref="Dictionary{TKey,TValue}"/> from an <see cref="ArrayView{T}"/> according to a specified key selector function.</summary>
		/// <param name="keySelector">A function to extract a key from each element.</param>
		/// <param name="elementSelector">A function to map each source element to a dictionary value.</param>
		/// <typeparam name="TKey">The type of the key returned by <paramref name="keySelector"/>.</typeparam>
		/// <typeparam name="TElement">The type of the value returned by <paramref name="elementSelector"/>.</typeparam>
		/// <exception cref="ArgumentNullException"><paramref name="keySelector"/> or <paramref name="elementSelector"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentException">The selected key is <see langword="null"/> for an element in the source sequence.</exception>
		/// <returns>A <see cref="Dictionary{TKey,TValue}"/> that contains selected keys and values.</returns>
		public Dictionary<TKey, TElement> ToDictionary<TKey, TElement>(Func<T, TKey> keySelector, Func<T, TElement> elementSelector)
		{
			return ToDictionary(keySelector, elementSelector, EqualityComparer<TKey>.Default);
		}

		/// <summary>Creates a <see cref="Dictionary{TKey,TValue}"/> from an <see cref="ArrayView{T}"/> according to a specified key selector function.</summary>
		/// <param name="keySelector">A function to extract a key from each element.</param>
		/// <param name="equalityComparer">An <see cref="IEqualityComparer{TKey}"/> to compare keys.</param>
		/// <typeparam name="TKey">The type of the key returned by <paramref name="keySelector"/>.</typeparam>
		/// <exception cref="ArgumentNullException"><paramref name="keySelector"/> or <paramref name="equalityComparer"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentException">The selected key is <see langword="null"/> for an element in the source sequence.</exception>
		/// <returns>A <see cref="Dictionary{TKey,TValue}"/> that contains selected keys and values.</returns>
		public Dictionary<TKey, T> ToDictionary<TKey>(Func<T, TKey> keySelector, IEqualityComparer<TKey>? equalityComparer)
		{
			return ToDictionary(keySelector, Self(), equalityComparer);
		}

		/// <summary>Creates a <see cref="Dictionary{TKey,TValue}"/> from an <see cref="ArrayView{T}"/>.</summary>
		/// <param name="keySelector">A function to extract a key from each element.</param>
		/// <param name="elementSelector">A function to map each source element to a dictionary value.</param>
		/// <param name="equalityComparer">An <see cref="IEqualityComparer{TKey}"/> to compare keys.</param>
		/// <typeparam name="TKey">The type of the key returned by <paramref name="keySelector"/>.</typeparam>
		/// <typeparam name="TElement">The type of the value returned by <paramref name="elementSelector"/>.</typeparam>
		/// <exception cref="ArgumentNullException"><paramref name="keySelector"/> or <paramref name="elementSelector"/> or <paramref name="equalityComparer"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentException">The selected key is <see langword="null"/> for an element in the source sequence.</exception>
		/// <returns>A <see cref="Dictionary{TKey,TValue}"/> that contains selected keys and values.</returns>
		public Dictionary<TKey, TElement> ToDictionary<TKey, TElement>(Func<T, TKey> keySelector, Func<T, TElement> elementSelector, IEqualityComparer<TKey>? equalityComparer)
		{
			if (keySelector == null)
				ThrowArgumentNullException(nameof(keySelector));
			if (elementSelector == null)
				ThrowArgumentNullException(nameof(elementSelector));

			// A null key comparer falls back to the default comparer for TKey.
			equalityComparer = equalityComparer ?? EqualityComparer<TKey>.Default;

			// The capacity is sized from Count so no rehashing happens while items are added.
			var result = IsEmpty ? new Dictionary<TKey, TElement>(equalityComparer) : new Dictionary<TKey, TElement>(Count, equalityComparer);

			if (IsEmpty)
				return result;

			foreach (T arrayItem in this)
			{
				TKey key = keySelector(arrayItem);
				TElement value = elementSelector(arrayItem);
				// Dictionary.Add throws ArgumentException on a duplicate key, so two items whose
				// selected keys compare equal make the whole call fail.
				result.Add(key, value);
			}

			return result;
		}

		#endregion

		#region "Internal LINQ-like methods"

		/// <summary>
		/// Returns a new <see cref="ArrayView{T}"/> that appends an item to its end.
		/// </summary>
		/// <param name="item">Item to append to end of this <see cref="ArrayView{T}"/></param>
		/// <returns>A new instance of the <see cref="ArrayView{T}"/> struct.</returns>
		public ArrayView<T> Append(T item)
		{
			// The new one-item array makes the result a chain unless this view is empty. Appending
			// in a loop therefore builds nested chains rather than copying items.
			return new ArrayView<T>(this, new T[] { item });
		}

		/// <summary>
		/// Returns a new <see cref="ArrayView{T}"/> that prepends an item to its start.
		/// </summary>
		/// <param name="item">Item to prepend to this <see cref="ArrayView{T}"/></param>
		/// <returns>A new instance of the <see cref="ArrayView{T}"/> struct.</returns>
		public ArrayView<T> Prepend(T item)
		{
			// Prepending, like appending, wraps this view and a new one-item array into a chain
			// with no copy of existing items.
			return new ArrayView<T>(new T[] { item }, this);
		}

		/// <summary>
		/// Returns a new <see cref="ArrayView{T}"/> that appends another <see cref="ArrayView{T}"/> to its end.
		/// </summary>
		/// <param name="viewToAppend">ArrayView to append to end of this <see cref="ArrayView{T}"/></param>
		/// <returns>A new instance of the <see cref="ArrayView{T}"/> struct.</returns>
		public ArrayView<T> Concat(ArrayView<T> viewToAppend)
		{
			return this.Combine(viewToAppend);
		}

		/// <summary>Performs the specified action on each element of this <see cref="ArrayView{T}"/>.</summary>
		/// <param name="action">The <see cref="Action{T}"/> delegate to perform on each element of <see cref="ArrayView{T}"/>.</param>
		public void ForEach(Action<T> action)
		{
			// ForEach does not check action for null. With an empty view it returns before using
			// it.
			if (IsEmpty)
				return;

			foreach (T item in this)
			{
				action(item);
			}
		}

		/// <summary>Computes the sum of this <see cref="ArrayView{T}"/> of <see cref="int"/> values that are obtained by invoking a transform function on each element of the input <see cref="ArrayView{T}"/>.</summary>
		/// <param name="selector">A transform function to apply to each element.</param>
		/// <exception cref="ArgumentNullException"><paramref name="selector">selector</paramref> is <see langword="null"/>.</exception>
		/// <returns>Sum of this <see cref="ArrayView{T}"/> of <see cref="int"/> projected values.</returns>
		public int Sum(Func<T, int> selector)
		{
			if (selector == null)
				ThrowArgumentNullException(nameof(selector));

			// The local reuses the name count, so the loop bound below must use this.count to mean
			// the view's size.
			int count = 0;

			int i = 0;

			while (i < this.count)
			{
				// The addition is checked, so a sum beyond int range throws OverflowException
				// instead of wrapping.
				count = checked(count + selector(this[i]));
				i++;
			}

			return count;
		}

		/// <summary>Computes the sum of this <see cref="ArrayView{T}"/> of <see cref="long"/> values that are obtained by invoking a transform function on each element of the input <see cref="ArrayView{T}"/>.</summary>
		/// <param name="selector">A transform function to apply to each element.</param>
		/// <exception cref="ArgumentNullException"><paramref name="selector">selector</paramref> is <see langword="null"/>.</exception>
		/// <returns>Sum of this <see cref="ArrayView{T}"/> of <see cref="long"/> projected values.</returns>
		public long Sum(Func<T, long> selector)
		{
			if (selector == null)
				ThrowArgumentNullException(nameof(selector));

			long count = 0;

			int i = 0;

			while (i < this.count)
			{
				// Checked addition throws OverflowException if the sum exceeds long range.
				count = checked(count + selector(this[i]));
				i++;
			}

			return count;
		}
		#endregion

		#region Private methods

		private T EmptyCollectoinResult(bool throwIfNotFound)
		{
			if(throwIfNotFound)
				ThrowInvalidOperationException(noItemsMatchedPredicate);

			return default!;
		}

		/// <summary>
		/// The identity delegate is created once and cached in a static field. Two threads may each
		/// create one, and either delegate behaves the same.
		/// </summary>
		private static Func<T, T> Self()
		{
			if(selfSelector == null)
				selfSelector = x => x;

			return selfSelector;
		}

		private void ValidateIndex(int index)
		{
			// Valid indexes run from 0 to Count - 1, so every index throws for an empty view.
			if (index < 0 || index >= Count)
				ThrowIndexOutOfRangeException($"Index must be a positive integer among zero and Count({Count} minus one).");
		}

		/// <summary>
		/// Maps an index relative to this view onto a part of the linked list and an offset inside
		/// that part. The view's own offset is added first because it counts items from the start
		/// of the whole list. For parts of 3 and 4 items, offset 1 and index 3, searchedOffset is
		/// 4: the first part (total 3) is passed, and the second part gives offset 4 - 3 = 1.
		/// </summary>
		private void Locate(int index, out int chainedItemIndex, out int chainedItemOffset)
		{
			int searchedOffset = this.offset + index;

			// Index equal to Count is used as an end position. It maps to the last item of the
			// last part instead of running the loop past the end of the list.
			if (index == Count)
			{
				chainedItemIndex = linkedList!.Length - 1;
				chainedItemOffset = linkedList[chainedItemIndex].Count - 1;
				return;
			}
			
			int accummulatedCount = 0;

			// There is no loop bound. Callers must pass an index below Count, otherwise the list
			// index runs past its end.
			for (int i = 0; ; i++)
			{
				ArrayView<T> item = linkedList![i];

				accummulatedCount = accummulatedCount + item.Count;

				if (searchedOffset >= accummulatedCount)
					continue;

				chainedItemIndex = i;
				int prevAccummulatedCount = accummulatedCount - item.Count;
				chainedItemOffset = searchedOffset - prevAccummulatedCount;
				
				return;
			}
		}

		private T GetChainedItem(int index)
		{
			// The copy of the struct holds the same array references, so writes through it in
			// SetChainedItem still reach the shared backing arrays.
			var self = this;
			ValidateIndex(index);
			self.Locate(index, out int chainedItemIndex, out int chainedItemOffset);
			return self.linkedList![chainedItemIndex][chainedItemOffset];
		}

		private void SetChainedItem(int index, T value)
		{
			var self = this;
			ValidateIndex(index);
			self.Locate(index, out int chainedItemIndex, out int chainedItemOffset);
			self.linkedList![chainedItemIndex][chainedItemOffset] = value;
		}

		/// <summary>
		/// Returns true with the array and starting offset only when the covered items of all parts
		/// lie back to back in the same array. currentOffset tracks where the next part must start.
		/// Any part in another array, or with a gap between parts, makes the result false and both
		/// outputs default.
		/// </summary>
		private bool Coalesce(out T[]? array, out int? offset)
		{
			if (IsNotChained)
			{
				array = this.array;
				offset = this.offset;
				return true;
			}

			array = default;
			offset = default;

			Locate(0, out int startIndex, out int startOffset);
			// The start and end positions are located separately so the first part can be trimmed
			// at its front and the last part at its end to exactly this view's items.
			Locate(this.count - 1, out int endIndex, out int endOffset);

			int? currentOffset = startOffset;
			offset = startOffset;

			for (int index = startIndex; index <= endIndex; index++)
			{
				ArrayView<T> arrayView = this.linkedList![index];

				if(index == startIndex)
					arrayView = arrayView.Skip(startOffset);

				if(index == endIndex)
				{
					// When the view starts and ends in the same part, that part has already been
					// skipped by startOffset, so the length is endOffset - startOffset + 1 rather
					// than endOffset + 1.
					if(startIndex == endIndex)
						arrayView = arrayView.Skip(0, endOffset - startOffset + 1);
					else
						arrayView = arrayView.Skip(0, endOffset + 1);
				}

				// Empty parts carry no array, so they are skipped and cannot break contiguity.
				if(arrayView.IsEmpty)
					continue;

				// Nested chained parts are coalesced recursively; if any of them is not
				// contiguous, the whole chain is not either.
				if(!arrayView.Coalesce(out T[]? incomingArray, out int? incomingOffset))
				{
					array = default;
					offset = default;
					return false;
				}

				if(array != null && array != incomingArray)
				{
					array = default;
					offset = default;
					return false;
				}

				// The first non-empty part fixes the starting offset; each later part must begin
				// exactly where the previous one ended.
				if(index == startIndex)
				{
					offset = incomingOffset;
					currentOffset = incomingOffset;
				}
				else if(arrayView.Offset != currentOffset)
				{
					array = default;
					offset = default;
					return false;
				}

				array = incomingArray;

				if(currentOffset.HasValue)
					currentOffset = currentOffset.Value + arrayView.Count;
				else
					currentOffset = null;
			}

			return true;
		}

		#endregion

		#region "Exception helpers"

		private static void ThrowInvalidOperationException(string message)
		{
			throw new InvalidOperationException(message);
		}

		private static void ThrowArgumentNullException(string paramName)
		{
			throw new ArgumentNullException(paramName);
		}

		private static void ThrowIndexOutOfRangeException(string message)
		{
			throw new IndexOutOfRangeException(message);
		}

		#endregion

		#region "Nested types"

		/// <summary>
		/// Implements an <see cref="ArrayView{T}"/> enumerator.
		/// </summary>
		public struct Enumerator : IEnumerator<T>
		{
			readonly ArrayView<T> view;

			int currentIndex;

			/// <summary>Initializes a new instance of the <see cref="Enumerator"/> struct.</summary>
			/// <param name="view"><see cref="ArrayView{T}"/> to enumerate.</param>
			public Enumerator(ArrayView<T> view)
			{
				// Assigning default first clears every field before the ones below are set.
				this = default;

				this.view = view;
				// Starts before the first item, so the first MoveNext moves to index 0.
				currentIndex = invalid;
			}

			/// <summary>Releases allocated resources.</summary>
			public void Dispose() { currentIndex = invalid; }

			/// <summary>Advances the enumerator to the next element of the collection.</summary>
			/// <returns><see langword="true"/> if the enumerator was successfully advanced to the next element; <see langword="false"/> if the enumerator has passed the end of the collection.</returns>
			public bool MoveNext()
			{
				// The index is incremented before the comparison. After the end is reached, each
				// further call keeps incrementing and returns false.
				return ++currentIndex < view.Count;
			}

			/// <summary>Resetting is not supported.</summary>
			public void Reset() { throw new NotSupportedException(); }

			/// <summary>Gets the element in the collection at the current position of the enumerator.</summary>
			public T Current => view[currentIndex];

			object? IEnumerator.Current => Current;
		}
		#endregion
	}
}
