/*
 * Wraps rented buffers so that disposing the wrapper hands them back. The static helpers rent
 * arrays from an ArrayPool, or take an EnhancedMemoryStream's buffer, and pair the resulting
 * segment or view with an action that returns the array or stream to its pool. Pooled<T> holds the
 * value and that action, runs the action once on Dispose, and refuses access to Value afterwards.
 */
using System;
using System.Buffers;
using System.Linq;

namespace Rebex.Utils
{
    internal static class Pooled
    {
        public static Pooled<ArraySegment<T>> ConcatToSegment<T>(params T[][] arrays)
        {
            var res = Concat(arrays);
            return Pooled.Segment(res.Item1, 0, res.Item2, ArrayPool<T>.Shared);
        }

        public static Pooled<ArrayView<T>> ConcatToView<T>(params T[][] arrays)
        {
            var res = Concat(arrays);
            return Pooled.View(res.Item1, 0, res.Item2, ArrayPool<T>.Shared);
        }

        private static Tuple<T[], int> Concat<T>(params T[][] arrays)
        {
            // Arrays of 3 and 5 elements give a length of 8; the pool may hand out a longer array,
            // so the tuple carries 8 separately and the segment or view covers only those
            // elements.
            int length = arrays.Sum(ar => ar.Length);
            var array = ArrayPool<T>.Shared.Rent(length);
            int offset = 0;
            foreach(var arr in arrays)
            {
                Array.Copy(arr, 0, array, offset, arr.Length);
                offset += arr.Length;
            }
            return Tuple.Create(array, length);
        }

        public static Pooled<ArraySegment<T>> RentSegment<T>(int size)
        {
            return ArrayPool<T>.Shared.RentSegment(size);
        }
        public static Pooled<ArraySegment<T>> RentSegment<T>(this ArrayPool<T> pool, int size)
        {
            var array = pool.Rent(size);
            // The segment spans exactly size elements, even when the rented array is larger.
            return Segment(array, 0, size, pool);
        }
        public static Pooled<ArrayView<T>> RentView<T>(int size)
        {
            return ArrayPool<T>.Shared.RentView(size);
        }
        public static Pooled<ArrayView<T>> RentView<T>(this ArrayPool<T> pool, int size)
        {
            var array = pool.Rent(size);
            return View(array, 0, size, pool);
        }

        public static Pooled<ArraySegment<T>> Segment<T>(T[] pooledArray, int offset, int count, ArrayPool<T> pool)
        {
           // clearArray is false, so the data stays in the array for its next renter.
           return new Pooled<ArraySegment<T>>(new ArraySegment<T>(pooledArray, offset, count), (seg) => pool.Return(seg.Array, false));
        }

        public static Pooled<ArraySegment<byte>> Segment(IO.EnhancedMemoryStream ems, Pool<IO.EnhancedMemoryStream> pool)
        {
            // The segment reads the stream's own buffer up to Length, so it must not be used once
            // the stream is back in the pool.
            return new Pooled<ArraySegment<byte>>(new ArraySegment<byte>(ems.GetBuffer()
                , 0, (int)ems.Length), seg => pool.Return(ems));
        }

        public static Pooled<ArrayView<T>> View<T>(T[] pooledArray, int offset, int count, ArrayPool<T> pool)
        {
            return new Pooled<ArrayView<T>>(new ArrayView<T>(pooledArray, offset, count),
              (v) => pool.Return(v.Array, false));
        }
    }

    internal class Pooled<T> : IDisposable
    {
        public Pooled(T value, Action<T> returnAction)
        {
            // A null action is rejected because null marks the disposed state.
            if (returnAction == null)
                throw new ArgumentNullException(nameof(returnAction));

            _returnAction = returnAction;
            _value = value;
        }

        public T Value
        {
            get
            {
                if (_returnAction == null)
                    throw new ObjectDisposedException(StringUtil.Format(nameof(Pooled<T>) + "<{0}>", typeof(T).FullName));
                return _value;
            }
        }

        public void Dispose()
        {
            // Exchange clears the action atomically, so the return runs at most once even under
            // repeated or concurrent Dispose calls.
            var returnAction = System.Threading.Interlocked.Exchange(ref _returnAction, null);
            returnAction?.Invoke(_value);
        }

        readonly T _value;
        Action<T> _returnAction;
    }
}
