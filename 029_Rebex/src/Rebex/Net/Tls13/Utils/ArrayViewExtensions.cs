/*
 * Returns the byte arrays behind an ArrayView to the shared ArrayPool when pooling is toggled on,
 * optionally zeroing them first. Once released, the view's arrays belong to the pool and the view
 * must not be used again.
 */
using System.Buffers;
using System.Collections.Generic;
using Rebex.Utils;

namespace Rebex.Net.Tls13.Utils
{
    internal static class ArrayViewExtensions
    {
        public static void Release(this ArrayView<byte> arrayView)
        {
            if (!Tls13FeatureToggles.UseArrayViewPool)
                return;

            if (arrayView.IsEmpty)
                return;

            // A contiguous view is backed by a single array, so that one array is returned
            // directly.
            if (arrayView.IsContiguous)
            {
                ArrayPool<byte>.Shared.Return(arrayView.Array, Tls13FeatureToggles.ZeroMemoryBeforeReturnPoolResources);
                return;
            }
            // A chained view can reach the same array through several subviews; gathering arrays
            // into a set returns each one only once, so the pool never receives one array twice.
            var uniqeArrays = new HashSet<byte[]>();
            selectUniqueArrays(arrayView, uniqeArrays);
            foreach(var array in uniqeArrays)
            {
                if(array != null)
                    ArrayPool<byte>.Shared.Return(array, Tls13FeatureToggles.ZeroMemoryBeforeReturnPoolResources);
            }
        }

        private static void selectUniqueArrays(ArrayView<byte> arrayView, HashSet<byte[]> uniqueArrays)
        {
            foreach (var subView in arrayView.SubViews)
            {
                if (subView.IsChained)
                    selectUniqueArrays(subView, uniqueArrays);
                else
                    uniqueArrays.Add(subView.Array);
            }
        }
    }
}
