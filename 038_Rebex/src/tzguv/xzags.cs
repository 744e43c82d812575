using System;

namespace tzguv
{
    internal static class xzags
    {
        #region Methods

        public static void wigae<T>(ref T[] array, int newSize)
        {
            // A new array replaces the reference, and elements up to the smaller length are
            // copied.
            System.Array.Resize(ref array, newSize);
        }

        public static fccyb<T> lauar<T>(this T[] array, int offset)
        {
            if (array == null)
                throw new ArgumentNullException(nameof(array));
            return new fccyb<T>(array, offset);
        }
        public static fccyb<T> hjjfc<T>(this T[] array)
        {
            if (array == null)
                throw new ArgumentNullException(nameof(array));
            return new fccyb<T>(array);
        }
        public static fccyb<T> imbfv<T>(this T[] array, int offset, int count)
        {
            if (array == null)
                throw new ArgumentNullException(nameof(array));
            return new fccyb<T>(array, offset, count);
        }

        public static int csjyk<T>(this T[] array, params T[] values)
        {
            if (array == null)
                throw new ArgumentNullException(nameof(array));
            return bvptj(array, 0, array.Length, values);
        }

        /// <summary>
        /// Returns the index of the first occurrence of any of the <paramref name="values"/> in the given one-dimensional <paramref name="array"/>.
        /// </summary>
        /// <returns>
        /// The index of the first occurrence of any of the <paramref name="values"/> in the one-dimensional <paramref name="array"/>,
        /// if found; otherwise, -1.
        /// </returns>
        public static int bvptj<T>(this T[] array, int startIndex, int count, params T[] values)
        {
            if (array == null)
                throw new ArgumentNullException(nameof(array));
            if (values == null)
                throw new ArgumentNullException(nameof(values));
            // An empty value list throws instead of returning -1.
            if (values.Length == 0)
                throw new ArgumentException("At least one argument is required.", nameof(values));
            // Every value is searched, and the smallest index found is returned. For example,
            // array {5, 7} with values (7, 5) returns 0.
            var result = -1;
            foreach (var value in values)
            {
                // IndexOf throws when startIndex and count fall outside the array, and compares
                // with default equality.
                var i = Array.IndexOf(array, value, startIndex, count);
                if (i >= 0 && (result < 0 || i < result))
                    result = i;
            }
            return result;
        }

        #endregion Methods
    }
}
