namespace oflwg {
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;
/// <summary>
/// This static class contains extension methods for arrays.
/// </summary>
internal static class ArrayExtensions
    {
        
        public static void Resize<T>(ref T[] array,int newSize) {
            if (array == null) {
                throw new ArgumentNullException("array");
            }
            // Zero is refused as well as negatives, so the array can never shrink to empty this
            // way.
            if (newSize <= 0) {
                throw new ArgumentOutOfRangeException("newSize");
            }
            // When the size already matches, the caller's reference stays the same and nothing is
            // copied.
            if (array.Length == newSize) {
                return;
            }
            T[] newArray = new T[newSize];
            // Growing keeps every element and fills the rest with default values; shrinking keeps
            // the leading elements, e.g. 5 items resized to 3 keep items 0..2.
            int copyLength = Math.Min(array.Length,newSize);
            System.Array.Copy(array,0,newArray,0,copyLength);
            // Only the caller's variable points to the new array; other references still hold the
            // old one.
            array = newArray;
        }
        /// <summary>
        /// Creates and returns a new wrapper around the specified array that reads and writes its data sequentially. Advances its position after every Write and Read operation.
        /// </summary>
        /// <param name="array">The array whose range to wrap.</param>
        /// <param name="count">The count of items in the array that should be wrapped.</param>
        /// <returns>A wrapped array.</returns>
        public static prwqq<T> Wrap<T>(this T[] array,int count) {
            if (array == null) {
                throw new ArgumentNullException("array");
            }
            return new prwqq<T>(array,count);
        }
        /// <summary>
        /// Creates and returns a new wrapper around the specified array that reads and writes its data sequentially. Advances its position after every Write and Read operation.
        /// </summary>
        /// <param name="array">The array whose range to wrap.</param>
        /// <returns>A wrapped array.</returns>
        public static prwqq<T> Wrap<T>(this T[] array) {
            if (array == null) {
                throw new ArgumentNullException("array");
            }
            return new prwqq<T>(array);
        }
        /// <summary>
        /// Creates and returns a new wrapper around the provided array's specific range, that reads and writes its data sequentially. Advances its position after every Write and Read operation.
        /// </summary>
        /// <param name="array">The array whose range to wrap.</param>
        /// <param name="position">The zero-based index of the first element in the array that should be wrapped. <paramref name="position" /> must be less than <paramref name="array"/> 's size.</param>
        /// <param name="count">The count of elements in the array that should be wrapped. <paramref name="position" /> + <paramref name="count" /> must be less than <paramref name="array"/>'s size.</param>
        /// <returns>A wrapped array.</returns>
        public static prwqq<T> Wrap<T>(this T[] array,int position,int count) {
            if (array == null) {
                throw new ArgumentNullException("array");
            }
            return new prwqq<T>(array,position,count);
        }
        /// <summary>
        /// This method is an alias for <see cref="Wrap{T}(T[])" />.
        /// </summary>
        public static prwqq<T> ToReader<T>(this T[] array) {
            return Wrap<T>(array);
        }
        /// <summary>
        /// This method is an alias for <see cref="Wrap{T}(T[],int)" />.
        /// </summary>
        public static prwqq<T> ToReader<T>(this T[] array,int count) {
            return Wrap<T>(array,count);
        }
        /// <summary>
        /// This method is an alias for <see cref="Wrap{T}(T[],int,int)" />.
        /// </summary>
        public static prwqq<T> ToReader<T>(this T[] array,int position,int count) {
            return Wrap<T>(array,position,count);
        }
        /// <summary>
        /// This method is an alias for <see cref="Wrap{T}(T[])" />.
        /// </summary>
        public static prwqq<T> ToWriter<T>(this T[] array) {
            return Wrap<T>(array);
        }
        /// <summary>
        /// This method is an alias for <see cref="Wrap{T}(T[],int)" />.
        /// </summary>
        public static prwqq<T> ToWriter<T>(this T[] array,int count) {
            return Wrap<T>(array,count);
        }
        /// <summary>
        /// This method is an alias for <see cref="Wrap{T}(T[],int,int)" />.
        /// </summary>
        public static prwqq<T> ToWriter<T>(this T[] array,int position,int count) {
            return Wrap<T>(array,position,count);
        }
        /// <summary>
        /// Searches for any of the specified elements in the specified array.
        /// </summary>
        /// <typeparam name="T">The type of elements to compare.</typeparam>
        /// <param name="values">The elements to search for.</param>
        /// <returns>The index of the first element whose value matches any of the values in <paramref name="values" />.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// array is null.
        /// - or -
        /// values is null.
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <paramref name="values" /> is empty.
        /// </exception>
        public static int IndexOfAny<T>(this T[] array,params T[] values) {
            if (array == null) {
                throw new ArgumentNullException("array");
            }
            // The whole array is searched; values are checked inside IndexOfAnyInRange.
            return IndexOfAnyInRange<T>(array,0,array.Length,values);
        }
        /// <summary>
        /// Searches for any of the specified elements in a range of elements in the specified array.
        /// </summary>
        /// <typeparam name="T">The type of elements to compare.</typeparam>
        /// <param name="startIndex">The zero-based starting index of the search.</param>
        /// <param name="count">The number of elements in the section to search.</param>
        /// <param name="values">The elements to search for.</param>
        /// <returns>The index of the first element whose value matches any of the values in <paramref name="values" />.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// array is null.
        /// - or -
        /// values is null.
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <paramref name="values" /> is empty.
        /// </exception>
        public static int IndexOfAnyInRange<T>(this T[] array,int startIndex,int count,params T[] values) {
            if (array == null) {
                throw new ArgumentNullException("array");
            }
            if (values == null) {
                throw new ArgumentNullException("values");
            }
            if (values.Length == 0) {
                throw new ArgumentException("At least one argument is required.","values");
            }
            // -1 stays the result when no value appears in the range.
            int result = -1;
            foreach (T value in values) {
                // Each value is searched separately over the same range, so the cost grows with
                // values.Length times count; Array.IndexOf throws when startIndex and count fall
                // outside the array.
                int index = System.Array.IndexOf<T>(array,value,startIndex,count);
                // The smallest index across all values wins, e.g. array {4,7,9} with values {9,7}
                // gives 1, not 2.
                if (index >= 0 && (result < 0 || index < result)) {
                    result = index;
                }
            }
            return result;
        }
    }// Class End
}// Namespace End
