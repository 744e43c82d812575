/*
 * Extension helpers for ArrayView segments that join several segments into one view, clear
 * contents in place, add default-valued elements at either end, and sum int or long elements with
 * overflow checks. The joining helpers end in Combine, which turns the sequence into an array for
 * a new ArrayView. Append instead short-circuits when either side is empty. The clearing helpers
 * change the segment's storage and return the same segment, so calls can be chained.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Rebex;

namespace przdo
{
    /// <summary>
    /// Extension helpers over ArrayView segments. Combining helpers pass the first segment in as the
    /// leading element, so it stays ahead of the others.
    /// </summary>
    internal static class BufferSegmentExtensions
    {
        public static ArrayView<T> AppendAll<T>(this ArrayView<T> first, params ArrayView<T>[] others)
        {
            if (others == null)
            {
                throw new ArgumentNullException(bg.ck(22703));
            }

            // first is placed ahead of others before combining; an empty others array still yields
            // a view over first alone.
            return others.Prepend(first).Combine();
        }

        public static ArrayView<T> Append<T>(this ArrayView<T> first, ArrayView<T> second)
        {
            // An existing view is returned when one side is empty; a new two-part ArrayView is
            // built only when both sides hold data.
            if (first.IsEmpty && second.IsEmpty)
            {
                return ArrayView<T>.Empty;
            }

            if (first.IsEmpty)
            {
                return second;
            }

            if (second.IsEmpty)
            {
                return first;
            }

            return new ArrayView<T>(new ArrayView<T>[] { first, second });
        }

        public static ArrayView<T> Combine<T>(this IEnumerable<ArrayView<T>> segments)
        {
            if (segments == null)
            {
                throw new ArgumentNullException(bg.ck(22703));
            }

            // ToArray enumerates the sequence once, so a lazy sequence is evaluated here rather
            // than later.
            return new ArrayView<T>(segments.ToArray());
        }

        public static ArrayView<T> AppendRange<T>(this ArrayView<T> first, IEnumerable<ArrayView<T>> others)
        {
            if (others == null)
            {
                throw new ArgumentNullException(bg.ck(22703));
            }

            // Same as AppendAll for any enumerable; the sequence is only evaluated inside Combine.
            return others.Prepend(first).Combine();
        }

        public static ArrayView<byte> ZeroBytes(this ArrayView<byte> segment)
        {
            if (segment.IsEmpty)
            {
                return segment;
            }

            // When IsContiguous holds, the segment maps onto a single array range (Array, Offset, Count),
            // so one Array.Clear covers it. Otherwise the elements are cleared one by one through
            // the indexer.
            if (segment.IsContiguous)
            {
                byte[] array = segment.Array;
                int offset = segment.Offset;
                int length = segment.Count;
                Array.Clear(array, offset, length);
                return segment;
            }

            for (int i = 0; i < segment.Length; i++)
            {
                segment[i] = 0;
            }

            return segment;
        }

        /// <summary>
        /// Generic counterpart of ZeroBytes: elements become default(T), so reference-type items
        /// are set to null and numeric items to zero.
        /// </summary>
        public static ArrayView<T> ClearItems<T>(this ArrayView<T> segment)
        {
            if (segment.IsEmpty)
            {
                return segment;
            }

            if (segment.IsContiguous)
            {
                T[] array = segment.Array;
                int offset = segment.Offset;
                int length = segment.Count;
                Array.Clear(array, offset, length);
                return segment;
            }

            for (int i = 0; i < segment.Length; i++)
            {
                segment[i] = default(T);
            }

            return segment;
        }

        public static ArrayView<T> AppendDefaults<T>(this ArrayView<T> segment, int count)
        {
            // A negative count throws, and a zero count returns the input unchanged with no
            // allocation.
            if (0 > count)
            {
                throw new ArgumentOutOfRangeException(bg.ck(22874));
            }

            if (count == 0)
            {
                return segment;
            }

            // new T[count] is already filled with default(T), so it needs no clearing before it is
            // joined with the segment through ArrayView.Combine.
            T[] newArray = new T[count];
            return segment.Combine(newArray);
        }

        public static ArrayView<T> PrependDefaults<T>(this ArrayView<T> segment, int count)
        {
            if (0 > count)
            {
                throw new ArgumentOutOfRangeException(bg.ck(22874));
            }

            if (count == 0)
            {
                return segment;
            }

            // Same allocation as AppendDefaults, but joined through InverseCombine rather than
            // Combine.
            T[] newArray = new T[count];
            return segment.InverseCombine(newArray);
        }

        /// <summary>
        /// An empty segment sums to 0 without touching the indexer.
        /// </summary>
        public static int SumChecked(this ArrayView<int> segment)
        {
            if (segment.IsEmpty)
            {
                return 0;
            }

            int sum = 0;
            int end = segment.Length;
            // The loop starts at Offset and runs up to Length, and both are used as indexer
            // positions.
            for (int i = segment.Offset; i < end; i++)
            {
                // checked makes the addition throw OverflowException instead of wrapping; with
                // elements int.MaxValue and 1, the second step throws.
                sum = checked(sum + segment[i]);
            }

            return sum;
        }

        public static long SumChecked(this ArrayView<long> segment)
        {
            if (segment.IsEmpty)
            {
                return 0L;
            }

            long sum = 0L;
            int end = segment.Length;
            for (int i = segment.Offset; i < end; i++)
            {
                // Same rule for long: OverflowException is thrown once the running sum would pass
                // long.MaxValue or drop below long.MinValue.
                sum = checked(sum + segment[i]);
            }

            return sum;
        }
    }
}
