/*
 * Keeps items in a pooled array as a window that starts at offset and spans Count items, with free
 * space after it. Callers fill the free space and Commit what was written, then read the window
 * and Consume from its front. FillWith and ConsumeWith wrap these steps around a delegate. Dispose
 * returns the array to the shared pool, while Detach hands it over inside a Lease.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace blqzs
{
    internal class PooledBuffer<T> : IDisposable
    {
        private T[] buffer;

        private int offset;

        private int count;

        public int Count
        {
            get
            {
                return count;
            }
            private set
            {
                count = value;
            }
        }

        public int Capacity => buffer.Length;

        public PooledBuffer(int capacity)
        {
            buffer = iiabb<T>.xrqgb.pfhkk(capacity);
        }

        /// <summary>
        /// Non-positive counts are ignored; a count larger than the room after the window throws.
        /// </summary>
        public void Commit(int written)
        {
            if (written <= 0)
            {
                return;
            }

            if (written > buffer.Length - Count - offset)
            {
                throw new ArgumentOutOfRangeException();
            }
            Count += written;
        }

        /// <summary>
        /// Offset stays as it is until the next compaction resets it.
        /// </summary>
        public void Reset()
        {
            Count = 0;
        }

        public void Consume(int consumed)
        {
            offset += consumed;
            Count -= consumed;
        }

        public void Dispose()
        {
            T[] array = Interlocked.Exchange(ref buffer, null);
            if (array != null)
            {
                iiabb<T>.xrqgb.jbsns(array, false);
            }
        }

        /// <summary>
        /// The array moves into a lease covering the current window, and this buffer no longer
        /// holds it.
        /// </summary>
        public Lease<ArraySegment<T>> Detach()
        {
            T[] array = Interlocked.Exchange(ref buffer, null);
            if (array == null)
            {
                throw new ObjectDisposedException("PooledBuffer");
            }
            return PooledArrays.WrapSegment(array, offset, Count, iiabb<T>.xrqgb);
        }

        /// <summary>
        /// Grows only: the window is copied to the front of a larger rented array, and the old
        /// array is returned to the pool.
        /// </summary>
        public void EnsureCapacity(int capacity)
        {
            if (capacity <= Capacity)
            {
                return;
            }
            T[] array = iiabb<T>.xrqgb.pfhkk(capacity);
            Array.Copy(buffer, offset, array, 0, Count);
            iiabb<T>.xrqgb.jbsns(buffer, false);
            offset = 0;
            buffer = array;
        }

        public ArraySegment<T> GetData()
        {
            return new ArraySegment<T>(buffer, offset, Count);
        }

        public ArraySegment<T> GetDataSegment(int size)
        {
            if (size > Count)
            {
                throw new ArgumentOutOfRangeException(nameof(size), "size is out of bounds.");
            }
            return new ArraySegment<T>(buffer, offset, size);
        }

        public ddqry<T> GetDataMemory(int size)
        {
            if (size > Count)
            {
                throw new ArgumentOutOfRangeException(nameof(size), "size is out of bounds.");
            }
            return new ddqry<T>(buffer, offset, size);
        }

        /// <summary>
        /// Compacting first offers all room after the data. Example: length 10, offset 4 and Count
        /// 3 move the items to 0..2, giving free space from index 3 with length 7.
        /// </summary>
        public ArraySegment<T> GetFreeSpace()
        {
            Compact();
            int end = offset + Count;
            return new ArraySegment<T>(buffer, end, buffer.Length - end);
        }

        /// <summary>
        /// The reader reports how many items it used from the front of the window, and that many
        /// are consumed.
        /// </summary>
        public int ConsumeWith(rqjih<T> reader)
        {
            ArraySegment<T> data = GetData();
            int consumed = reader(data);
            Consume(consumed);
            return consumed;
        }

        public async Task ConsumeWithAsync(jwyus<T> reader)
        {
            ArraySegment<T> data = GetData();
            int consumed = await reader(data).ConfigureAwait(false);
            Consume(consumed);
        }

        /// <summary>
        /// The writer reports how many items it placed in the free space, and Commit checks that
        /// count against the space.
        /// </summary>
        public int FillWith(byvbc<T> writer)
        {
            ArraySegment<T> space = GetFreeSpace();
            int written = writer(space);
            Commit(written);
            return written;
        }

        public async Task<int> FillWithAsync(ucpxf<T> writer)
        {
            ArraySegment<T> space = GetFreeSpace();
            int written = await writer(space).ConfigureAwait(false);
            Commit(written);
            return written;
        }

        private void Compact()
        {
            if (offset > 0)
            {
                if (Count > 0)
                {
                    Array.Copy(buffer, offset, buffer, 0, Count);
                }
                offset = 0;
            }
        }
    }
}
