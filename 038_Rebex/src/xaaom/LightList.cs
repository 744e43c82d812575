/*
 * A stack-only growable list whose elements sit in a Span that either comes from the caller or
 * from the allocator chosen by the TAllocator type argument. Add, Insert and AddRange grow through
 * _GrowIfFull or EnsureCapacity, which call _EnlargeCapacity to get a larger block from a default
 * TAllocator, copy the old span into it and free the old block. The ownership value decides what
 * may happen to the storage: Shared storage makes growth throw and makes Free return false.
 * Elements occupy indices 0 to Count-1 of the span, and the rest up to Capacity is spare room. The
 * read helpers return spans, arrays or array views over that live prefix.
 */
using System;
using System.Buffers;
using System.Diagnostics;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace xaaom
{
    internal ref struct LightList<T, TAllocator> where T : IEquatable<T> where TAllocator : struct, IRewriterAllocator<T>
    {
        #region 字段、属性

        public const int DefaultCapacity = 8;

        /// <summary>
        /// Stored in _capacity by the capacity constructor so that EnsureCapacity sees _capacity
        /// &lt; capacity for any non-negative request, 0 included, and allocates at once. For
        /// example, new LightList(0) calls EnsureCapacity(0); -1 &lt; 0, so _EnlargeCapacity(0)
        /// asks the allocator for Max(0, 8) = 8.
        /// </summary>
        private const int DefaultCapacityInt = -1;

        private const int CountInt = -1;

        private const string ExceptionMessageListIsNotInitialized = "LightList is uninitialized (default instance of struct).";

        private const string ExceptionMessageInvalidRange = "Invalid range in LightList.";

        private const string OwnershipCannotGrow = "Cannot grow storage due to the 'shared' ownership of the current storage.";

        private const string CannnotCreateArrayView = "Cannot create ArrayView. The LightList is not backed by the Array. Consider using GetInnerSpan method.";

        private const string CannnotCreateArrayView1 = "Cannot create ArrayView. The LightList is not backed by the Array. Consider using GetElementsSpan method.";

        /// <summary>
        /// Handle for the block returned by the allocator, or a wrapper around an array in the
        /// private constructor. It stays default when the storage is a caller span. It is passed to
        /// the allocator's Free on growth and in Free, and its Array is what the array-view methods
        /// need.
        /// </summary>
        private UnsafeMemory<T> _unsafeMemory;

        /// <summary>
        /// Backing storage; its length is _capacity, and only the first _count entries are
        /// elements.
        /// </summary>
        private Span<T> _span;

        private int _capacity;

        private int _count;

        private SpanOwnership _creationType;

        /// <summary>
        /// False only in a default struct instance, since every constructor sets it to true.
        /// </summary>
        private bool _isNativeInitialized;

        public LightList(int capacity)
        {
            if (capacity < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(capacity));
            }

            _capacity = DefaultCapacityInt;
            _count = 0;
            _span = Array.Empty<T>();
            _creationType = SpanOwnership.Owned;
            _isNativeInitialized = true;

            _unsafeMemory = default;

            EnsureCapacity(capacity);
        }

        /// <summary>
        /// Chains to the span constructor with Borrowed and then overwrites every field, so the
        /// final ownership is the type argument, Shared by default. Count starts at zero even if
        /// the segment already holds data.
        /// </summary>
        public LightList(ArrayView<T> older, SpanOwnership type = SpanOwnership.Shared)
            : this(older.GetSegment().AsSpan(), SpanOwnership.Borrowed)
        {
            _span = older.GetSegment();
            _capacity = _span.Length;
            _count = 0;
            _creationType = type;
            _unsafeMemory = default;
            _isNativeInitialized = true;
        }

        /// <summary>
        /// Count starts at zero and Capacity equals the span length. With the default Shared
        /// ownership the list cannot grow beyond that length.
        /// </summary>
        public LightList(Span<T> span, SpanOwnership type = SpanOwnership.Shared)
        {
            _span = span;
            _capacity = _span.Length;
            _count = 0;
            _creationType = type;
            _unsafeMemory = default;
            _isNativeInitialized = true;
        }

        /// <summary>
        /// Wraps an existing array as a full, owned list (Count equals the array length). GetRange
        /// uses it to hand back an independent copy.
        /// </summary>
        private LightList(T[] array)
        {
            _unsafeMemory = new UnsafeMemory<T>(array, array);
            _span = array;
            _capacity = array.Length;
            _count = array.Length;
            _creationType = SpanOwnership.Owned;
            _isNativeInitialized = true;
        }

        /// <summary>
        /// 值容器的容量
        /// </summary>
        public int Capacity
        {
            get
            {
                return _capacity;
            }
        }

        /// <summary>
        /// 内部切片的长度，即内部元素总数
        /// </summary>
        public int Count
        {
            get
            {
                return _count;
            }
        }

        /// <summary>
        /// 未经构造函数初始化（结构体默认实例）时为true
        /// </summary>
        public bool IsUninitialized
        {
            get
            {
                return !_isNativeInitialized;
            }
        }

        public SpanOwnership SpanOwnershipType
        {
            get
            {
                return _creationType;
            }
        }

        #endregion

        #region 索引器

        /// <summary>
        /// Returns a reference, so callers can write elements in place. The bounds check is against
        /// Count, not Capacity, so spare slots are not reachable here.
        /// </summary>
        public ref T this[int index]
        {
            get
            {
                _CheckIndexInRange(index);

                return ref _span[index];
            }
        }

        #endregion
        #region 方法

        /// <summary>
        /// When Count reaches Capacity the storage doubles before the write; on Shared storage that
        /// growth throws instead.
        /// </summary>
        public void Add(T item)
        {
            _GrowIfFull();

            _span[_count++] = item;
        }

        public void AddRange(IEnumerable<T> items)
        {
            if (items == null)
            {
                throw new ArgumentNullException(nameof(items));
            }

            foreach (var value in items)
            {
                Add(value);
            }
        }

        /// <summary>
        /// Grows once to the exact total needed instead of doubling per item. For example, Count 8,
        /// Capacity 8, adding 3 calls EnsureCapacity(11), which asks the allocator for Max(11, 8) =
        /// 11.
        /// </summary>
        public void AddRange(Span<T> span)
        {
            if (span.IsEmpty)
            {
                return;
            }

            int newCount = _count + span.Length;

            EnsureCapacity(newCount);

            span.CopyTo(_span.Slice(_count));
            _count += span.Length;
        }

        public int BinarySearch(T item)
        {
            return BinarySearch(0, _count, item, null);
        }

        public int BinarySearch(T item, IComparer<T> comparer)
        {
            return BinarySearch(0, _count, item, comparer);
        }

        /// <summary>
        /// The range must already be sorted by the comparer. A miss returns -1 rather than the
        /// complement of an insertion point, so callers cannot derive where the item would go. A
        /// hit inside the slice is shifted back to a list index: with index 4 and a match at slice
        /// position 2 the result is 6.
        /// </summary>
        public int BinarySearch(int index, int count, T item, IComparer<T>? comparer)
        {
            if (index < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            if (count < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(count));
            }

            if (index + count > _count)
            {
                throw new ArgumentException(ExceptionMessageInvalidRange);
            }

            var anyComparer = comparer == null
                ? Comparer<T>.Default
                : comparer;

            int result;
            // With this flag set, the slice is copied into a temporary array for
            // Array.BinarySearch; otherwise MemoryExtensions.BinarySearch searches the span
            // directly without allocating.
            if (PlatformInfo.IsLegacyPlatform)
            {
                result = Array.BinarySearch(_span.Slice(index, count).ToArray(), item, anyComparer);
            }
            else
            {
                result = _span.Slice(index, count).BinarySearch(item, anyComparer);
            }

            if (result < 0)
            {
                return -1;
            }

            return result + index;
        }

        /// <summary>
        /// Clears the whole span, spare capacity included, not just the live elements. On Shared or
        /// Borrowed storage this writes into the caller's memory.
        /// </summary>
        public void Clear()
        {
            _span.Clear();
            _count = 0;
        }

        /// <summary>
        /// Only the live prefix is searched, using T's IEquatable&lt;T&gt; equality.
        /// </summary>
        public bool Contains(T item)
        {
            return _span.Slice(0, _count).IndexOf(item) > -1;
        }

        public void CopyTo(T[] array)
        {
            CopyTo(array, 0);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            CopyTo(0, array, arrayIndex, _count);
        }

        public void CopyTo(int index, T[] array, int arrayIndex, int count)
        {
            if (array == null)
            {
                throw new ArgumentNullException(nameof(array));
            }

            if (index < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            if (count < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(count));
            }

            if (arrayIndex < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(arrayIndex));
            }

            // Index 0 is accepted on an empty list, so CopyTo(array, 0) with Count 0 copies
            // nothing instead of throwing.
            if (index > _count - 1 && _count != 0)
            {
                throw new ArgumentException(nameof(index));
            }

            if (index + count > _count)
            {
                throw new ArgumentException(nameof(index) + " + " + nameof(count));
            }

            _span.Slice(index, count).CopyTo((Span<T>)ArrayViewHelper.Create(array, arrayIndex, count));
        }

        /// <summary>
        /// 当Capacity小于所需容量时，执行EnlargeCapacity把容量扩展到所需容量
        /// </summary>
        public int EnsureCapacity(int newCapacity)
        {
            if (_capacity < newCapacity)
            {
                _EnlargeCapacity(newCapacity);
            }

            // The returned capacity can exceed the request, because _EnlargeCapacity asks for at
            // least DefaultCapacity and takes whatever span length the allocator returns.
            return _capacity;
        }

        /// <summary>
        /// Pattern-based enumerator over the live elements only; it reads the span directly, so
        /// elements changed during enumeration show through.
        /// </summary>
        public Span<T>.Enumerator GetEnumerator()
        {
            var span = _span.Slice(0, _count);
            return span.GetEnumerator();
        }

        /// <summary>
        /// Copies the range into a new array, so the result has its own storage with Capacity equal
        /// to count, and the next Add on it grows. Invalid ranges are rejected by Span.Slice.
        /// </summary>
        public LightList<T, TAllocator> GetRange(int index, int count)
        {
            return new LightList<T, TAllocator>(_span.Slice(index, count).ToArray());
        }

        public int IndexOf(T item)
        {
            return IndexOf(item, 0);
        }

        public int IndexOf(T item, int index)
        {
            return IndexOf(item, index, _count - index);
        }

        /// <summary>
        /// The slice-relative hit is shifted back to a list index: IndexOf(x, 3, 4) finding x at
        /// slice position 1 returns 4.
        /// </summary>
        public int IndexOf(T item, int index, int count)
        {
            if (index + count > _count)
            {
                throw new ArgumentOutOfRangeException(nameof(index) + " + " + nameof(count));
            }

            var innerIndex = _span.Slice(index, count).IndexOf(item);
            if (innerIndex < 0)
            {
                return -1;
            }

            return index + innerIndex;
        }

        public void Insert(int index, T item)
        {
            // 当index == _count时，等同于Add最后一个
            if (index < 0 || index > _count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            if (index == _count)
            {
                Add(item);

                return;
            }

            // Growing before the shift guarantees that index + 1 + areaCount fits. Span.CopyTo
            // handles the overlapping source and destination, so Count 3 with an insert at 1 moves
            // elements 1..2 to 2..3 without corruption.
            _GrowIfFull();

            // 拿到index开始，之后的元素数量
            var areaCount = _count - index;

            // 把index之后的元素整体后移一位
            _span.Slice(index, areaCount).CopyTo(_span.Slice(index + 1, areaCount));

            _count++;

            // 最后赋值
            _span[index] = item;
        }

        public void InsertRange(int index, IEnumerable<T> collection)
        {
            if (index < 0 || index > _count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            if (collection == null)
            {
                throw new ArgumentNullException(nameof(collection));
            }

            // Count() enumerates the collection once for its size, and the foreach below
            // enumerates it again, so both passes must yield the same items.
            var count = collection.Count();

            if (count == 0)
            {
                return;
            }

            EnsureCapacity(_count + count);

            var areaCount = _count - index;

            // Moves the tail right by count to open a gap. For example, Count 5, index 2, 3 new
            // items: elements 2..4 move to 5..7, the new items fill 2..4, and Count becomes 8.
            _span.Slice(index, areaCount).CopyTo(_span.Slice(index + count, areaCount));

            var i = index;
            foreach (var item in collection)
            {
                _span[i] = item;
                i++;
            }

            _count += count;
        }

        public int LastIndexOf(T item)
        {
            // Searches backward over a window that ends at index and holds count elements. With
            // index 5 and count 3, leftIndex is 3 and slots 3..5 are searched.
            return LastIndexOf(item, _count - 1, _count);
        }

        public int LastIndexOf(T item, int index)
        {
            return LastIndexOf(item, index, index + 1);
        }

        public int LastIndexOf(T item, int index, int count)
        {
            // An empty list returns -1 before any argument checks, so even the default overloads
            // called with index -1 do not throw.
            if (_count == 0)
            {
                return -1;
            }

            if (index < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            if (count < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(count));
            }

            // A count larger than index + 1 would make the window start before slot 0.
            if (count > index + 1)
            {
                throw new ArgumentOutOfRangeException(nameof(index) + ", " + nameof(count));
            }

            var leftIndex = index - count + 1;
            var innerIndex = _span.Slice(leftIndex, count).LastIndexOf(item);
            if (innerIndex < 0)
            {
                return -1;
            }

            return leftIndex + innerIndex;
        }

        /// <summary>
        /// Only the first occurrence is removed.
        /// </summary>
        public bool Remove(T item)
        {
            var index = IndexOf(item);
            if (index == -1)
            {
                return false;
            }

            RemoveAt(index);

            return true;
        }

        public void RemoveAt(int index)
        {
            if (index < 0 || index >= _count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            // Removing the last element just shrinks Count; no elements move.
            if (index == _count - 1)
            {
                _count--;

                return;
            }

            // With Count 5 and index 1, remainCount is 3, and elements 2..4 shift to 1..3.
            var remainCount = _count - index - 1;
            _span.Slice(index + 1, remainCount).CopyTo(_span.Slice(index, remainCount));

            _count--;
        }

        public void RemoveRange(int index, int count)
        {
            if (index < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            if (count < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(count));
            }

            var indexAndCount = index + count;
            if (indexAndCount > _count)
            {
                throw new ArgumentException(ExceptionMessageInvalidRange);
            }

            // The removed slots are cleared first, then the tail slides down over them. With Count
            // 10, index 2 and count 3, elements 5..9 move to 2..6 and Count becomes 7.
            _span.Slice(index, count).Clear();

            var remainCount = _count - indexAndCount;

            _span.Slice(indexAndCount, remainCount).CopyTo(_span.Slice(index, remainCount));

            _count -= count;
        }

        public void Reverse()
        {
            _span.Slice(0, _count).Reverse();
        }

        public void Reverse(int index, int count)
        {
            if (index < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            if (count < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(count));
            }

            if (index + count > _count)
            {
                throw new ArgumentException(nameof(index) + " + " + nameof(count));
            }

            _span.Slice(index, count).Reverse();
        }

        public void TrimExcess()
        {
        }

        /// <summary>
        /// Returns the full storage, including spare slots past Count that may hold stale values.
        /// </summary>
        public ReadOnlySpan<T> GetReadOnlySpanWithCapacity()
        {
            return _span;
        }

        /// <summary>
        /// 通过 UnsafeMemory 的属性Array拿到array
        /// </summary>
        public ArrayView<T> GetInnerMemoryArray()
        {
            // An empty list returns the empty view without needing array-backed storage. Otherwise
            // only array-backed storage works, and the whole array is returned, not trimmed to
            // Count.
            if (_count == 0)
            {
                return ArrayView<T>.Empty;
            }

            if (_unsafeMemory.Array == null)
            {
                throw new InvalidOperationException(CannnotCreateArrayView);
            }

            return (ArrayView<T>)_unsafeMemory.Array;
        }

        /// <summary>
        /// 通过切片区域拿到元素的值，并且转换为Span
        /// </summary>
        public ReadOnlySpan<T> GetElementsReadOnlySpanWithoutCapacity()
        {
            return _span.Slice(0, _count);
        }

        public ArrayView<T> GetElementsMemoryWithoutCapacity()
        {
            // Unlike GetInnerMemoryArray, there is no empty shortcut: a list over a caller span
            // throws even when it is empty.
            if (_unsafeMemory.Array == null)
            {
                throw new InvalidOperationException(CannnotCreateArrayView1);
            }

            return ArrayViewHelper.Create(_unsafeMemory.Array, 0, _count);
        }

        /// <summary>
        /// 弃用当前内部元素 + 丢弃当前容器，通过span抛到一个新的容器里
        /// </summary>
        public Span<T> TransformToSpan()
        {
            // 让GC拿去回收
            _unsafeMemory = default;

            // The whole span is returned, its full capacity length and not just Count elements.
            // Afterwards the list is empty and Owned with capacity 0, so the next Add enlarges to
            // Max(0, 8) = 8 from the allocator.
            var span = _span;
            _span = Span<T>.Empty;
            _capacity = 0;
            _count = 0;
            _creationType = SpanOwnership.Owned;

            return span;
        }

        /// <summary>
        /// 共享存储时不做任何处理并返回false，否则清空元素并通过分配器释放内存
        /// </summary>
        public bool Free()
        {
            if (_creationType == SpanOwnership.Shared)
            {
                return false;
            }

            _span = Span<T>.Empty;

            _count = 0;
            _capacity = 0;

            // A fresh default TAllocator is created here, as in _EnlargeCapacity, so the memory
            // handle is what identifies the block. Ownership is not reset, so the list can grow
            // again after Free.
            TAllocator allocator = default;

            allocator.Free(_unsafeMemory);
            _unsafeMemory = default;

            return true;
        }

        public ReadOnlySpan<T> GetSpanChunk(int offset)
        {
            // An offset equal to Count yields an empty span. Negative offsets are rejected by
            // Span.Slice.
            if (offset > _count)
            {
                throw new ArgumentException(nameof(offset) + " + count");
            }

            return _span.Slice(offset, _count - offset);
        }

        public ReadOnlySpan<T> GetSpanChunk(int offset, int length)
        {
            if (offset + length > _count)
            {
                throw new ArgumentException(nameof(offset) + " + count");
            }

            return _span.Slice(offset, length);
        }

        /// <summary>
        /// 把当前元素复制到一个新数组
        /// </summary>
        public T[] ToArray()
        {
            return GetSpanChunk(0, _count).ToArray();
        }

        /// <summary>
        /// 把当前元素复制到一个新数组，然后释放当前存储
        /// </summary>
        public T[] ToArrayGoRef()
        {
            // If the storage is Shared, Free does nothing and returns false, but the copied array
            // is still returned.
            var array = ToArray();

            // 执行拷贝替换，把当前东西的所有权该丢的丢掉
            Free();

            return array;
        }

        public List<T> ToList()
        {
            // 先得到覆盖所有元素的视图，再由List复制元素
            var array = _unsafeMemory.Array;
            // Array-backed storage gives a view over the live prefix without an intermediate
            // array. Span-backed storage is first copied to a temporary array, and List<T> then
            // copies the elements once more.
            ArrayView<T> memory;
            if (array == null)
            {
                // 内部切一段（元素算法）
                memory = (ArrayView<T>)GetSpanChunk(0, _count).ToArray();
            }
            else
            {
                // 外部切一段
                memory = ArrayViewHelper.Create(array, 0, _count);
            }

            return new List<T>(memory);
        }

        public override string ToString()
        {
            return StringHelper.Format("LightList<T, TAllocator> - Capacity: {0}, Count: {1}, InnerSpanOwnerShipType: {2}", Capacity, Count, SpanOwnershipType);
        }

        #endregion

        #region 内部方法

        private void _CheckIndexInRange(int index)
        {
            // Compares against Count, not Capacity, so valid slots past the live elements are
            // rejected.
            if (index < 0 || index > _count - 1)
            {
                throw new IndexOutOfRangeException(nameof(index));
            }
        }

        private void _GrowIfFull()
        {
            if (_count == _capacity)
            {
                // Doubles the capacity. A capacity of 0 doubles to 0, which _EnlargeCapacity
                // raises to DefaultCapacity, so the sequence is 0 → 8 → 16 → 32.
                _EnlargeCapacity(_capacity << 1);
            }
        }

        private void _EnlargeCapacity(int capacity)
        {
            if (_creationType == SpanOwnership.Shared)
            {
                throw new InvalidOperationException(OwnershipCannotGrow);
            }

            // Every allocation request is at least DefaultCapacity, even when the requested
            // capacity is smaller.
            var maxTryCapacity = Math.Max(capacity, DefaultCapacity);

            TAllocator allocator = default;
            var inherit = allocator.Allocate(maxTryCapacity);

            var newSpan = inherit.Span;

            // The old contents are copied, and the old block freed, only when elements exist. The
            // copy covers the whole old span, so the new span must be at least as long as the old
            // one.
            if (_count > 0)
            {
                _span.CopyTo(newSpan);
                allocator.Free(_unsafeMemory);
            }

            _unsafeMemory = inherit;
            _span = newSpan;
            // Capacity follows the span the allocator actually returned, which may be larger than
            // maxTryCapacity.
            _capacity = _span.Length;
        }

        /// <summary>
        /// Calls to this method are compiled out unless the DEBUG symbol is defined.
        /// </summary>
        [Conditional("DEBUG")]
        private void _AssertInitialized()
        {
            if (!_isNativeInitialized)
            {
                throw new InvalidOperationException(ExceptionMessageListIsNotInitialized);
            }
        }

        #endregion
    }
}
