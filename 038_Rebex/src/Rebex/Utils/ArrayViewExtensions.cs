using System;
using System.Collections.Generic;
using System.Linq;

namespace Rebex.Utils
{
    /// <summary>
    /// Provides extension methods that allow for cleaner
    /// code when working with instances of <see cref="ArrayView{T}"/>.
    /// </summary>
    static class ArrayViewExtensions
    {
        /// <summary>
        /// Creates a merged <see cref="ArrayView{T}"/> containing the contents of array view this extension
        /// method operates on followed by the contents of <paramref name="firstView"/> and then the contents
        /// of array views provided in <paramref name="arrayViews"/>. This method runs an <i>O(1)</i>
        /// operation that bounds the memory usage somewhere close to <i>O(<paramref name="arrayViews"/>.Length)</i>.
        /// When iterated, this merged instance behaves as one sequence of the original instances' items
        /// in the order the described above.
        /// </summary>
        /// <typeparam name="T">Type of items stored in the array views being merged.</typeparam>
        /// <param name="firstView">First array view to merge.</param>
        /// <param name="arrayViews">The array views to merge after <paramref name="firstView"/>.</param>
        /// <returns>This <see cref="ArrayView{T}"/> followed by <paramref name="firstView"/> followed by
        /// <paramref name="arrayViews"/> merged into a single view of type <see cref="ArrayView{T}"/>.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="arrayViews"/> is <see langword="null"/>.</exception>
        public static ArrayView<T> Merge<T>(this ArrayView<T> firstView, params ArrayView<T>[] arrayViews)
        {
            if (arrayViews == null)
            {
                throw new ArgumentNullException(nameof(arrayViews));
            }

            // firstView goes in front of the params items, so the order is firstView, then
            // arrayViews. Empty views are wrapped along with the rest, unlike the two-view
            // overload, which drops them.
            return Merge(LinqExtensions.Prepend(arrayViews, firstView));
        }

        /// <summary>
        /// Creates a merged <see cref="ArrayView{T}"/> containing the contents of array view this extension
        /// method operates on followed by the contents of <paramref name="secondView"/>. When iterated,
        /// this merged instance behaves as one sequence of the original instances' items in the order
        /// the described above.
        /// </summary>
        /// <typeparam name="T">Type of items stored in the array views being merged.</typeparam>
        /// <param name="firstView">First array view to merge.</param>
        /// <param name="secondView">Second array view to merge.</param>
        /// <returns>This <see cref="ArrayView{T}"/> followed by <paramref name="secondView"/> merged into
        /// a single view of type <see cref="ArrayView{T}"/>.</returns>
        public static ArrayView<T> Merge<T>(this ArrayView<T> firstView, ArrayView<T> secondView)
        {
            // When either side is empty, an input view is returned as is, or Empty is returned,
            // instead of a new merged wrapper. The result may therefore be the very instance
            // passed in.
            if (firstView.IsEmpty && secondView.IsEmpty)
            {
                return ArrayView<T>.Empty;
            }

            if (firstView.IsEmpty)
            {
                return secondView;
            }
            if (secondView.IsEmpty)
            {
                return firstView;
            }

            // Both views are non-empty here, so the merged view always has exactly two parts.
            return new ArrayView<T>(new[] { firstView, secondView });
        }

        /// <summary>
        /// Creates a merged <see cref="ArrayView{T}"/> containing the contents of <paramref name="arrayViews"/>.
        /// While this runs in an <i>O(n)</i> operation, since an array needs to be allocated that contains
        /// all the items in <paramref name="arrayViews"/>, it operations directly on a passed collection
        /// without additional buffering or materialization, other than the one final materialization
        /// to array. When iterated, this merged instance behaves as one sequence of the original instances'
        /// items in the order of iteration of <paramref name="arrayViews"/> collection.
        /// </summary>
        /// <typeparam name="T">Type of items stored in the array views being merged.</typeparam>
        /// <param name="arrayViews">The array views to merge.</param>
        /// <returns><paramref name="arrayViews"/> merged into a single view of type <see cref="ArrayView{T}"/>.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="arrayViews"/> is <see langword="null"/>.</exception>
        public static ArrayView<T> Merge<T>(this IEnumerable<ArrayView<T>> arrayViews)
        {
            // This reports the caller's parameter name, rather than the name ToArray would give
            // when it rejects a null source.
            if (arrayViews == null)
            {
                throw new ArgumentNullException(nameof(arrayViews));
            }

            // ToArray enumerates the sequence once and keeps the views in iteration order. Views
            // added to the source collection afterwards do not appear in the result.
            return new ArrayView<T>(arrayViews.ToArray());
        }

        /// <summary>
        /// Creates a merged <see cref="ArrayView{T}"/> containing the contents of array view this extension
        /// method operates on followed by the contents of <paramref name="firstArrayView"/> and then the
        /// contents of array views provided in <paramref name="arrayViews"/>. This method runs an <i>O(1)</i>
        /// operation that bounds the memory usage somewhere close to <i>O(<paramref name="arrayViews"/>.Length)</i>.
        /// When iterated, this merged instance behaves as one sequence of the original instances' items
        /// in the order the described above.
        /// </summary>
        /// <typeparam name="T">Type of items stored in the array views being merged.</typeparam>
        /// <param name="firstArrayView">First array view to merge.</param>
        /// <param name="arrayViews">The array views to merge after <paramref name="firstArrayView"/>.</param>
        /// <returns>This <see cref="ArrayView{T}"/> followed by the passed <paramref name="firstArrayView"/> followed by
        /// <paramref name="arrayViews"/> merged into a single view of type <see cref="ArrayView{T}"/>.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="arrayViews"/> is <see langword="null"/>.</exception>
        public static ArrayView<T> Merge<T>(this ArrayView<T> firstArrayView, IEnumerable<ArrayView<T>> arrayViews)
        {
            // This reports the caller's parameter name before the sequence is wrapped by Prepend.
            if (arrayViews == null)
            {
                throw new ArgumentNullException(nameof(arrayViews));
            }

            return Merge(LinqExtensions.Prepend(arrayViews, firstArrayView));
        }

        /// <summary>
        /// Zeroes bytes in the memory the passed <paramref name="arrayView"/> allows to access.
        /// </summary>
        /// <param name="arrayView">Interval view to zero bytes in.</param>
        /// <returns>The passed <paramref name="arrayView"/> instance.</returns>
        public static ArrayView<byte> ZeroBytes(this ArrayView<byte> arrayView)
        {
            if (arrayView.IsEmpty)
            {
                return arrayView;
            }

            // A contiguous view lies in one range of Array starting at Offset, so a single
            // Array.Clear covers it instead of a loop of indexer writes.
            if (arrayView.IsContiguous)
            {
                Array.Clear(arrayView.Array, arrayView.Offset, arrayView.Length);

                return arrayView;
            }

            // Non-contiguous version
            for (var i = 0; i < arrayView.Count; i++)
            {
                // Each item is written through the view's indexer, so only items the view exposes
                // are changed.
                arrayView[i] = 0;
            }

            return arrayView;
        }

        /// <summary>
        /// Sets the items of the passed <paramref name="arrayView"/> to the default value for the item type in the array.
        /// </summary>
        /// <param name="arrayView">Interval view to zero bytes in.</param>
        /// <returns>The passed <paramref name="arrayView"/> instance.</returns>
        /// <typeparam name="T">Type of items stored in the <paramref name="arrayView"/> instance.</typeparam>
        public static ArrayView<T> Clear<T>(this ArrayView<T> arrayView)
        {
            if (arrayView.IsEmpty)
            {
                return arrayView;
            }

            if (arrayView.IsContiguous)
            {
                // Array.Clear sets the range to default(T): zero for numeric types and null for
                // references.
                Array.Clear(arrayView.Array, arrayView.Offset, arrayView.Length);

                return arrayView;
            }

            // Non-contiguous version
            for (var i = 0; i < arrayView.Count; i++)
            {
                // This writes the same default(T) that Array.Clear would store on the contiguous
                // path.
                arrayView[i] = default(T);
            }

            return arrayView;
        }

        /// <summary>
        /// Appends empty entries    to the back of this array view, extending it by <paramref name="numberOfItems"/>.
        /// </summary>
        /// <param name="arrayView">Array view to append empty entries to the back of.</param>
        /// <param name="numberOfItems">Number of additional items to allocate and append.</param>
        /// <typeparam name="T">Type of items being held by the array view.</typeparam>
        /// <returns>This <see cref="ArrayView{T}"/> extended to hold <paramref name="numberOfItems"/> more items.</returns>
        public static ArrayView<T> AllocateBack<T>(this ArrayView<T> arrayView, int numberOfItems)
        {
            // A negative count is rejected before any allocation. Zero returns the input view
            // unchanged.
            if (numberOfItems < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(numberOfItems));
            }

            // Quick "IsEmpty" check, prevents allocations
            if (numberOfItems == 0)
            {
                return arrayView;
            }

            // A fresh array holds default(T) in every slot, so the added items start cleared.
            var newData = new T[numberOfItems];

            // The new items follow the existing ones. A 3-item view with numberOfItems 2 becomes 5
            // items, and indices 3 and 4 hold default(T).
            return arrayView.Combine(newData);
        }

        /// <summary>
        /// Inserts empty entries to the front of this array view, extending it by <paramref name="numberOfItems"/>.
        /// </summary>
        /// <param name="arrayView">Array view to insert empty entries to the front of.</param>
        /// <param name="numberOfItems">Number of additional items to allocate and insert.</param>
        /// <typeparam name="T">Type of items being held by the array view.</typeparam>
        /// <returns>This <see cref="ArrayView{T}"/> extended to hold <paramref name="numberOfItems"/> more items.</returns>
        public static ArrayView<T> AllocateFront<T>(this ArrayView<T> arrayView, int numberOfItems)
        {
            if (numberOfItems < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(numberOfItems));
            }

            // Quick "IsEmpty" check, prevents allocations
            if (numberOfItems == 0)
            {
                return arrayView;
            }

            var newData = new T[numberOfItems];

            // The new items come before the existing ones. A 3-item view with numberOfItems 2
            // becomes 5 items, and indices 0 and 1 hold default(T).
            return arrayView.InverseCombine(newData);
        }

        /// <summary>
        /// Sums values in the passed <paramref name="arrayView"/>. An arithmetical overflow exception is thrown if the sum
        /// wouldn't fit int <see cref="Int32"/>.
        /// </summary>
        /// <param name="arrayView">View to sum values in.</param>
        /// <returns>Sum of the values in the view.</returns>
        public static int Sum(this ArrayView<int> arrayView)
        {
            // An empty view sums to 0, which matches the additive identity the loop starts from.
            if (arrayView.IsEmpty)
            {
                return 0;
            }

            var sum = 0;
            // Count is read once before the loop, not on every iteration.
            var endIndex = arrayView.Count;

            for (var index = 0; index < endIndex; index++)
            {
                // checked throws OverflowException as soon as any running total leaves the Int32
                // range, even if later items would bring it back. For example, { int.MaxValue, 1,
                // -1 } throws on the second item although the full sum fits.
                sum = checked(sum + arrayView[index]);
            }

            return sum;
        }

        /// <summary>
        /// Sums values in the passed <paramref name="arrayView"/>. An arithmetical overflow exception is thrown if the sum
        /// wouldn't fit int <see cref="Int64"/>.
        /// </summary>
        /// <param name="arrayView">View to sum values in.</param>
        /// <returns>Sum of the values in the view.</returns>
        public static long Sum(this ArrayView<long> arrayView)
        {
            if (arrayView.IsEmpty)
            {
                return 0L;
            }

            var sum = 0L;
            var endIndex = arrayView.Count;

            for (var index = 0; index < endIndex; index++)
            {
                // The same rule applies for Int64: the running total is checked at every step, so
                // { long.MaxValue, 1, -1 } throws on the second item.
                sum = checked(sum + arrayView[index]);
            }

            return sum;
        }
    }
}
