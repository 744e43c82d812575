/*
 * Hands the backing arrays of a byte fragment back to the shared ArrayPool, doing nothing when
 * pooling is off or the fragment is empty.
 */
#nullable enable
using System;
using System.Buffers;
using System.Collections.Generic;

namespace Rebex.Net.Tls13.InternalImplementation;

/// <summary>
/// Extension methods for <see cref="MemoryFragment{T}"/>.
/// </summary>
internal static class Tls13MemoryFragmentExtensions
{
    /// <summary>
    /// Returns the arrays of the <see cref="MemoryFragment{T}"/> back to ArrayPool if qualified.
    /// </summary>
    /// <param name="fragment"><see cref="MemoryFragment{T}"/> to clear the value of.</param>
    public static void ClearContent(this MemoryFragment<byte> fragment)
    {
        if (Tls13Context.UseArrayPool is false)
            return;

        if (fragment.IsEmpty)
            return;

        // A single-segment fragment has exactly one backing array; otherwise the arrays of all
        // nested segments must be gathered first.
        var canBeReturned = fragment.IsSingleSegment;
        if (canBeReturned)
        {
            // The ClearArray setting decides whether the array's contents are zeroed as it goes
            // back to the pool.
            ArrayPool<byte>.Shared.Return(fragment.Array!, Tls13Context.ClearArray);
        }
        else
        {
            // A set keeps each distinct array once, so an array shared by several segments is
            // returned only once.
            var arrays = new HashSet<byte[]>();
            ClearContent(fragment, arrays);
            foreach (var array in arrays)
            {
                if (array == null)
                    continue;

                ArrayPool<byte>.Shared.Return(array, Tls13Context.ClearArray);
            }
        }
    }

    /// <summary>
    /// Walks the segments depth-first, descending into composite segments and collecting each leaf
    /// segment's array.
    /// </summary>
    private static void ClearContent(MemoryFragment<byte> fragment, HashSet<byte[]> rentedArrays)
    {
        foreach (var component in fragment.Segments)
        {
            if (component.IsComposite)
            {
                ClearContent(component, rentedArrays);
            }
            else
            {
                rentedArrays.Add(component.Array!);
            }
        }
    }
}
