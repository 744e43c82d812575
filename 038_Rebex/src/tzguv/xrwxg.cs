using System;
using System.Buffers;
using System.Threading.Tasks;

namespace tzguv
{
    internal static class xrwxg
    {
        #region Methods

        /// <summary>
        /// Returns a new <see cref="System.ArraySegment{T}"/> containing first <paramref name="length"/> bytes.
        /// </summary>
        /// <param name="segment"></param>
        /// <param name="length">the length of new segment</param>
        /// <exception cref="ArgumentNullException">segment</exception>
        /// <exception cref="ArgumentOutOfRangeException">length</exception>
        public static System.ArraySegment<T> omhdc<T>(this System.ArraySegment<T> segment, int length)
        {
            // The result keeps the same start. Length is checked only against the underlying
            // array, not against segment.Count.
            return new System.ArraySegment<T>(segment.Array, segment.Offset, length);
        }

        /// <summary>
        /// Returns a new <see cref="System.ArraySegment{T}"/> without the first <paramref name="offset"/> bytes.
        /// </summary>
        /// <param name="segment"></param>
        /// <param name="offset">the number of bytes to skip; the length of new segment is <paramref name="segment"/> count minus <paramref name="offset"/></param>
        /// <exception cref="ArgumentNullException">segment</exception>
        /// <exception cref="ArgumentOutOfRangeException">offset</exception>
        public static System.ArraySegment<T> snquq<T>(this System.ArraySegment<T> segment, int offset)
        {
            // For example, offset 10 and count 20, skipping 5, give offset 15 and count 15.
            return new System.ArraySegment<T>(segment.Array, segment.Offset + offset, segment.Count - offset);
        }

        public static System.ArraySegment<T> rpwmi<T>(this System.ArraySegment<T> segment, int offset, int length)
        {
            // The offset is relative to the segment's start, not to the underlying array.
            return new System.ArraySegment<T>(segment.Array, segment.Offset + offset, length);
        }

        /// <summary>
        /// Passes the <see cref="System.ArraySegment{T}"/> to <paramref name="action"/> in parts of at most <paramref name="maxLength"/> items.
        /// </summary>
        public static void jwjfo<T>(this System.ArraySegment<T> segment, System.Action<System.ArraySegment<T>> action, int maxLength)
        {
            int offset = 0;
            int remaining = segment.Count;
            // An empty segment never calls the action. maxLength must be positive, because each
            // pass advances by count.
            while (remaining > 0)
            {
                // For example, count 10 with maxLength 4 gives parts of 4, 4 and 2.
                int count = Math.Min(remaining, maxLength);
                action(segment.Slice(offset, count));
                offset += count;
                remaining -= count;
            }
        }

        /// <summary>
        /// Passes the <see cref="System.ArraySegment{T}"/> to <paramref name="func"/> in parts of at most <paramref name="maxLength"/> items and awaits each returned <see cref="System.Threading.Tasks.Task"/>.
        /// </summary>
        public static async System.Threading.Tasks.Task iiyha<T>(this ArraySegment<T> segment, Func<System.ArraySegment<T>, object, System.Threading.Tasks.Task> func, object state, int maxLength)
        {
            int offset = 0;
            int remaining = segment.Count;
            while (remaining > 0)
            {
                int count = Math.Min(remaining, maxLength);
                // Parts are awaited one at a time, in order and never concurrently. If func
                // throws, the remaining parts are skipped.
                await func(segment.Slice(offset, count), state).ConfigureAwait(continueOnCapturedContext: false);
                offset += count;
                remaining -= count;
            }
        }

        #endregion Methods
    }
}
