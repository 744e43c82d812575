/*
 * Extension methods null-check an array and then wrap it in an oawcc, either whole, from an
 * offset, or as an offset-and-count slice.
 */
using System;

namespace kyuro
{
    /// <summary>
    /// Array wrappers.
    /// </summary>
    internal static class ivvgg
    {
        public static oawcc<T> hbort<T>(this T[] array, int offset)
        {
            if (array == null)
            {
                throw new ArgumentNullException("array");
            }
            // Only the null array is checked here, and offset and count go to the oawcc
            // constructor unchecked.
            return new oawcc<T>(array, offset);
        }

        public static oawcc<T> bzpsd<T>(this T[] array)
        {
            if (array == null)
            {
                throw new ArgumentNullException("array");
            }
            return new oawcc<T>(array);
        }

        public static oawcc<T> xkwea<T>(this T[] array, int offset, int count)
        {
            if (array == null)
            {
                throw new ArgumentNullException("array");
            }
            return new oawcc<T>(array, offset, count);
        }
    }
}
