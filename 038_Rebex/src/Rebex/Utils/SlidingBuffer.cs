using System;
using System.Buffers;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Tasks;

namespace Rebex.Utils
{
    /// <summary>
    /// Provides an array-backed buffer that has a read part that can grow and a write part of a specific length. 
    /// This way we can always write exactly requested amount while using as little memory as possible and not clearing, reallocation nor moving items unless really necessary.
    /// </summary>
    internal class SlidingBuffer<T> : IDisposable
    {
        // Array
        private T[] _array;

        // actual read-buffer is always array[Offset..(Offset + Length)
        private int _offset;
        // length is known (not nullable)
        public int Length { get; private set; }

        /// <summary>
        /// Rent may hand back a larger array than requested, so Size can exceed minSize and is what
        /// bounds writes.
        /// </summary>
        public SlidingBuffer(int minSize)
        {
            _array = ArrayPool<T>.Shared.Rent(minSize);
        }


        public int Size
        {
            get { return _array.Length; }
        }

        public void AddBytesWritten(int bytes)
        {
            if (bytes <= 0)
                return;
            // Items written may not exceed the tail past the read part; e.g. Size 16, offset 4,
            // Length 8 allows at most 4.
            if (bytes > _array.Length - Length - _offset)
                throw new ArgumentOutOfRangeException();

            Length += bytes;
        }

        public void Clear()
        {
            Length = 0;
        }

        public void Discard(int numItems)
        {
            // No bounds check here; the caller must pass at most Length, or the read part ends
            // past valid data.
            _offset += numItems;
            Length -= numItems;
        }

        public void Dispose()
        {
            // Swap and nul-check
            var array = Interlocked.Exchange(ref _array, null);
            if (array != null)
                ArrayPool<T>.Shared.Return(array, false);
        }

        /// <summary>
        /// Hands the array over with the read part to the returned wrapper, which returns it to the
        /// pool; this buffer is unusable afterwards.
        /// </summary>
        public Pooled<ArraySegment<T>> DisposeAndPass()
        {
            // Swap and nul-check
            var array = Interlocked.Exchange(ref _array, null);
            if (array == null)
                throw new ObjectDisposedException("array");

            return Pooled.Segment(array, _offset, Length, ArrayPool<T>.Shared);
        }

        public void EnsureCapacity(int minSize)
        {
            if (minSize <= Size)
                return;

            // Existing items move to the start of the new array, so the offset resets to zero; the
            // old array goes back to the pool uncleared.
            var array = ArrayPool<T>.Shared.Rent(minSize);
            Array.Copy(_array, _offset, array, 0, Length);
            ArrayPool<T>.Shared.Return(_array, false);

            _offset = 0;
            _array = array;
        }

        public ArraySegment<T> GetReadSegment()
        {
            return new ArraySegment<T>(_array, _offset, Length);
        }

        public ArraySegment<T> GetReadSegment(int length)
        {
            if (length > Length)
                throw new ArgumentOutOfRangeException("length", "Not enough items in the buffer");

            return new ArraySegment<T>(_array, _offset, length);
        }

        public ArrayView<T> GetReadView(int length)
        {
            if (length > Length)
                throw new ArgumentOutOfRangeException("length", "Not enough items in the buffer");

            return new ArrayView<T>(_array, _offset, length);
        }

        public ArraySegment<T> GetWriteSegment()
        {
            // Shifts unread items to the front first so the write part spans the whole free tail
            // of the array.
            Rearrange();

            int pos = _offset + Length;
            return new ArraySegment<T>(_array, pos, _array.Length - pos);
        }

        public int Read(SegmentRead<T> reader)
        {
            var seg = GetReadSegment();
            int read = reader(seg);
            Discard(read);
            return read;
        }

        /// <summary>
        /// The caller awaits completion before using the buffer again; an exception from the reader
        /// is returned to the caller through the task.
        /// </summary>
        public async Task<int> ReadAsync(SegmentReadAsync<T> reader)
        {
            var seg = GetReadSegment();
            int read = await reader(seg).ConfigureAwait(false);
            Discard(read);
            return read;
        }

        public int Write(SegmentWrite<T> writer)
        {
            var seg = GetWriteSegment();
            int written = writer(seg);
            AddBytesWritten(written);
            return written;
        }

        public async Task<int> WriteAsync(SegmentWriteAsync<T> writer)
        {
            var seg = GetWriteSegment();
            int written = await writer(seg).ConfigureAwait(false);
            AddBytesWritten(written);
            return written;
        }

        /// <summary>
        /// Copies only when the read part doesn't start at zero; overlapping Array.Copy keeps the
        /// items intact.
        /// </summary>
        private void Rearrange()
        {
            if (_offset <= 0)
                return; // nothing to do

            if (Length > 0)
                Array.Copy(_array, _offset, _array, 0, Length);
            _offset = 0;
        }
    }
}
