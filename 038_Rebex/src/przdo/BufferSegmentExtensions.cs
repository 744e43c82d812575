using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace przdo
{
    /// <summary>
    /// Extension helpers over grzng segments. Combining helpers pass the first segment in as the
    /// leading element, so it stays ahead of the others.
    /// </summary>
    internal static class BufferSegmentExtensions
    {
        /// <summary>
        /// The params array may be empty, which combines just the first segment. Null elements
        /// inside it are passed to Combine unchecked.
        /// </summary>
        public static grzng<T> AppendAll<T>(this grzng<T> first, params grzng<T>[] others)
        {
            if (others == null)
            {
                throw new ArgumentNullException(bg.ck(22703));
            }

            return others.Prepend(first).Combine();
        }

        public static grzng<T> Append<T>(this grzng<T> first, grzng<T> second)
        {
            // Empty inputs are dropped so that combining two empties, or one empty, never builds a
            // new composite.
            if (first.kmqvk && second.kmqvk)
            {
                return grzng<T>.twjjx;
            }

            if (first.kmqvk)
            {
                return second;
            }

            if (second.kmqvk)
            {
                return first;
            }

            // Only reached when both are non-empty; the composite keeps first before second.
            return new grzng<T>(new grzng<T>[] { first, second });
        }

        public static grzng<T> Combine<T>(this IEnumerable<grzng<T>> segments)
        {
            if (segments == null)
            {
                throw new ArgumentNullException(bg.ck(22703));
            }

            // ToArray enumerates the sequence once, so a lazy source is read exactly one time
            // here.
            return new grzng<T>(segments.ToArray());
        }

        public static grzng<T> AppendRange<T>(this grzng<T> first, IEnumerable<grzng<T>> others)
        {
            if (others == null)
            {
                throw new ArgumentNullException(bg.ck(22703));
            }

            return others.Prepend(first).Combine();
        }

        public static grzng<byte> ZeroBytes(this grzng<byte> segment)
        {
            if (segment.kmqvk)
            {
                return segment;
            }

            // When gnkoo holds, the segment maps onto a single array range (rnckr, bakor, hfhpy),
            // so one Array.Clear covers it. Otherwise the elements are cleared one by one through
            // the indexer.
            if (segment.gnkoo)
            {
                byte[] array = segment.rnckr;
                int offset = segment.bakor;
                int length = segment.hfhpy;
                // The original segment is returned, so callers can chain on the same storage, now
                // zeroed.
                Array.Clear(array, offset, length);
                return segment;
            }

            for (int i = 0; i < segment.jccfr; i++)
            {
                segment[i] = 0;
            }

            return segment;
        }

        public static grzng<T> ClearItems<T>(this grzng<T> segment)
        {
            if (segment.kmqvk)
            {
                return segment;
            }

            if (segment.gnkoo)
            {
                T[] array = segment.rnckr;
                int offset = segment.bakor;
                int length = segment.hfhpy;
                Array.Clear(array, offset, length);
                return segment;
            }

            for (int i = 0; i < segment.jccfr; i++)
            {
                segment[i] = default(T);
            }

            return segment;
        }

        /// <summary>
        /// Negative counts throw. Zero returns the segment unchanged, so no empty array is
        /// allocated or attached.
        /// </summary>
        public static grzng<T> AppendDefaults<T>(this grzng<T> segment, int count)
        {
            if (0 > count)
            {
                throw new ArgumentOutOfRangeException(bg.ck(22874));
            }

            if (count == 0)
            {
                return segment;
            }

            // A fresh array is already all default(T). For example, count 3 of int adds three
            // zeros.
            T[] newArray = new T[count];
            return segment.rfeoz(newArray);
        }

        public static grzng<T> PrependDefaults<T>(this grzng<T> segment, int count)
        {
            if (0 > count)
            {
                throw new ArgumentOutOfRangeException(bg.ck(22874));
            }

            if (count == 0)
            {
                return segment;
            }

            T[] newArray = new T[count];
            return segment.zskiv(newArray);
        }

        public static int SumChecked(this grzng<int> segment)
        {
            if (segment.kmqvk)
            {
                return 0;
            }

            int num = 0;
            int num2 = segment.jccfr;
            // The loop starts at bakor and runs up to jccfr, and both are used as indexer
            // positions.
            for (int i = segment.bakor; i < num2; i++)
            {
                // The checked addition throws OverflowException instead of wrapping. For example,
                // int.MaxValue plus 1 throws.
                num = checked(num + segment[i]);
            }

            return num;
        }

        public static long SumChecked(this grzng<long> segment)
        {
            if (segment.kmqvk)
            {
                return 0L;
            }

            long num = 0L;
            int num2 = segment.jccfr;
            for (int i = segment.bakor; i < num2; i++)
            {
                num = checked(num + segment[i]);
            }

            return num;
        }
    }
}
