/*
 * Wraps pooled arrays, or a pooled stream's buffer, in a Lease whose disposal gives the storage
 * back. Rent methods get an array from a pool with pfhkk, and Concat methods copy several arrays
 * into one array from the shared iiabb<T>.xrqgb pool. All of them end in WrapSegment, WrapMemory
 * or WrapStream, which attach the return callback.
 */
using System;
using System.Linq;
using System.Threading;

namespace blqzs
{
    internal static class PooledArrays
    {
        public static Lease<ArraySegment<T>> ConcatSegment<T>(params T[][] arrays)
        {
            // Concat also returns the summed length, so the segment spans exactly the copied
            // elements, and the lease returns the array to the same shared pool it was rented
            // from.
            Tuple<T[], int> joined = Concat<T>(arrays);
            return WrapSegment<T>(joined.Item1, 0, joined.Item2, iiabb<T>.xrqgb);
        }

        public static Lease<ddqry<T>> ConcatMemory<T>(params T[][] arrays)
        {
            Tuple<T[], int> joined = Concat<T>(arrays);
            return WrapMemory<T>(joined.Item1, 0, joined.Item2, iiabb<T>.xrqgb);
        }

        public static Lease<ArraySegment<T>> RentSegment<T>(int length)
        {
            return RentSegmentFrom<T>(iiabb<T>.xrqgb, length);
        }

        public static Lease<ArraySegment<T>> RentSegmentFrom<T>(this iiabb<T> pool, int length)
        {
            return WrapSegment<T>(pool.pfhkk(length), 0, length, pool);
        }

        public static Lease<ddqry<T>> RentMemory<T>(int length)
        {
            return RentMemoryFrom<T>(iiabb<T>.xrqgb, length);
        }

        public static Lease<ddqry<T>> RentMemoryFrom<T>(this iiabb<T> pool, int length)
        {
            return WrapMemory<T>(pool.pfhkk(length), 0, length, pool);
        }

        public static Lease<ArraySegment<T>> WrapSegment<T>(T[] array, int offset, int count, iiabb<T> pool)
        {
            // On dispose the whole array behind the segment goes back to the given pool through
            // jbsns; offset and count play no part in the return.
            return new Lease<ArraySegment<T>>(new ArraySegment<T>(array, offset, count), delegate (ArraySegment<T> segment)
            {
                pool.jbsns(segment.Array, false);
            });
        }

        public static Lease<ArraySegment<byte>> WrapStream(cbakf stream, zdpcu<cbakf> pool)
        {
            // The segment spans the stream's buffer from index 0 up to its Length, and disposal
            // hands the stream itself back to the pool with grjug.
            return new Lease<ArraySegment<byte>>(new ArraySegment<byte>(stream.GetBuffer(), 0, (int)stream.Length), delegate (ArraySegment<byte> segment)
            {
                pool.grjug(stream);
            });
        }

        public static Lease<ddqry<T>> WrapMemory<T>(T[] array, int offset, int count, iiabb<T> pool)
        {
            return new Lease<ddqry<T>>(new ddqry<T>(array, offset, count), delegate (ddqry<T> memory)
            {
                pool.jbsns(memory.dznxr, false);
            });
        }

        private static Tuple<T[], int> Concat<T>(params T[][] arrays)
        {
            // Example: arrays {1,2} and {3} give total 3 and are copied back to back at positions
            // 0 and 2, giving 1,2,3.
            int total = arrays.Sum((T[] s) => s.Length);
            T[] result = iiabb<T>.xrqgb.pfhkk(total);
            int position = 0;
            foreach (T[] array in arrays)
            {
                Array.Copy(array, 0, result, position, array.Length);
                position += array.Length;
            }

            return new Tuple<T[], int>(result, total);
        }
    }

    internal class Lease<T> : IDisposable
    {
        /// <summary>
        /// Null marks the lease as disposed, which is why the constructor rejects a null callback
        /// and Value throws once it is cleared.
        /// </summary>
        private Action<T> onDispose;

        private readonly T value;

        public T Value
        {
            get
            {
                if (onDispose == null)
                {
                    throw new ObjectDisposedException("Lease : " + typeof(T).FullName);
                }

                return value;
            }
        }

        public Lease(T value, Action<T> onDispose)
        {
            if (onDispose == null)
            {
                throw new ArgumentNullException("onDispose");
            }

            this.onDispose = onDispose;
            this.value = value;
        }

        public void Dispose()
        {
            // Exchange clears the callback atomically, so repeated or concurrent Dispose calls run
            // it at most once.
            Action<T> action = Interlocked.Exchange(ref onDispose, null);
            action?.Invoke(value);
        }
    }
}
