using System;
using System.Linq;
using System.Buffers;

namespace Rebex;

/// <summary>
/// Provides specialized methods for selected object pools.
/// </summary>
internal static class ObjectPoolExtensions
{
    /// <summary>
    /// Allocates a pooled array with length of at least the sum of lengths of all input arrays and copies the content of all input arrays.
    /// </summary>
    /// <param name="arrays">Source arrays to be copied into the new destination array.</param>
    /// <returns>
    /// Aggregate disposable item that has the merged array in <see cref="Disposable{T}.Value"/> property
    /// and returns the array to the pool once disposed.
    /// </returns>
    public static Disposable<ArraySegment<T>> AllocateMerged<T>(params T[][] arrays)
    {
        // The segment covers only the merged length; the pooled array may be longer, e.g. three
        // 5-element inputs give a count of 15 in a possibly larger array.
        var tuple = tmpMergeArrays(arrays);
        return AsDisposableSegment(tuple.Item1, 0, tuple.Item2, ArrayPool<T>.Default);
    }

    /// <summary>
    /// Allocates a pooled array with length of at least the sum of lengths of all input arrays and copies the content of all input arrays.
    /// </summary>
    /// <param name="arrays">Source arrays to be copied into the new destination array.</param>
    /// <returns>
    /// Aggregate disposable item that has the merged array in <see cref="Disposable{T}.Value"/> property
    /// and returns the array to the pool once disposed.
    /// </returns>
    public static Disposable<ConstrainedPoolAllocator<T>> AllocateMergedConstrained<T>(params T[][] arrays)
    {
        var tuple = tmpMergeArrays(arrays);
        return AsDisposableConstrained(tuple.Item1, 0, tuple.Item2, ArrayPool<T>.Default);
    }

    /// <summary>
    /// Allocates an array with the provided length from the default pool.
    /// </summary>
    /// <param name="length">The length of the array to be allocated.</param>
    /// <returns>
    /// Aggregate disposable item that has the array in <see cref="Disposable{T}.Value"/> property
    /// and returns the array to the pool once disposed.
    /// </returns>
    public static Disposable<ArraySegment<T>> AllocateSegment<T>(int length)
    {
        return ArrayPool<T>.Default.AllocateSegment(length);
    }

    /// <summary>
    /// Allocates an array with the provided length from the specified pool.
    /// </summary>
    /// <param name="pool">The pool to allocate from.</param>
    /// <param name="length">The length of the array to be allocated.</param>
    /// <returns>
    /// Aggregate disposable item that has the array in <see cref="Disposable{T}.Value"/> property
    /// and returns the array to the pool once disposed.
    /// </returns>
    public static Disposable<ArraySegment<T>> AllocateSegment<T>(this ArrayPool<T> pool, int length)
    {
        // The returned segment is limited to the requested length even when the pool hands back a
        // longer array.
        return AsDisposableSegment(pool.Allocate(length), 0, length, pool);
    }

    /// <summary>
    /// Allocates an array with the provided length from the default pool.
    /// </summary>
    /// <param name="length">The length of the array to be allocated.</param>
    /// <returns>
    /// Aggregate disposable item that has the array in <see cref="Disposable{T}.Value"/> property
    /// and returns the array to the pool once disposed.
    /// </returns>
    public static Disposable<ConstrainedPoolAllocator<T>> AllocateConstrained<T>(int length)
    {
        return ArrayPool<T>.Default.AllocateConstrained(length);
    }

    /// <summary>
    /// Allocates an array with the provided length from the specified pool.
    /// </summary>
    /// <param name="pool">The pool to allocate from.</param>
    /// <param name="length">The length of the array to be allocated.</param>
    /// <returns>
    /// Aggregate disposable item that has the array in <see cref="Disposable{T}.Value"/> property
    /// and returns the array to the pool once disposed.
    /// </returns>
    public static Disposable<ConstrainedPoolAllocator<T>> AllocateConstrained<T>(this ArrayPool<T> pool, int length)
    {
        return AsDisposableConstrained(pool.Allocate(length), 0, length, pool);
    }

    /// <summary>
    /// Wraps a part of a pooled array in a disposable that returns the array to the pool once disposed.
    /// </summary>
    public static Disposable<ArraySegment<T>> AsDisposableSegment<T>(T[] array, int offset, int count, ArrayPool<T> pool)
    {
        // The whole underlying array goes back to the pool, not just the segment, so a segment
        // must not outlive its wrapper.
        return new Disposable<ArraySegment<T>>(new ArraySegment<T>(array, offset, count), segment => pool.Free(segment.Array, false));
    }

    /// <summary>
    /// Wraps the buffer of a pooled stream in a disposable that returns the stream to the pool once disposed.
    /// </summary>
    public static Disposable<ArraySegment<byte>> AsDisposableBuffer(MemStream stream, ObjectPool<MemStream> pool)
    {
        // The segment exposes the stream's internal buffer up to Length; once disposed, the stream
        // is pooled again and the buffer may be overwritten.
        return new Disposable<ArraySegment<byte>>(new ArraySegment<byte>(stream.GetBuffer(), 0, (int)stream.Length), _ => pool.Free(stream));
    }

    /// <summary>
    /// Wraps a part of a pooled array in a constrained allocator that returns the array to the pool once disposed.
    /// </summary>
    public static Disposable<ConstrainedPoolAllocator<T>> AsDisposableConstrained<T>(T[] array, int offset, int count, ArrayPool<T> pool)
    {
        // Frees the allocator's Buffer rather than the array passed in; this relies on the
        // allocator exposing that same array.
        return new Disposable<ConstrainedPoolAllocator<T>>(new ConstrainedPoolAllocator<T>(array, offset, count), allocator => pool.Free(allocator.Buffer, false));
    }

    /// <summary>
    /// A helper method that hides temporary pooling logic.
    /// </summary>
    /// <param name="arrays">Source arrays to be copied into the new destination array.</param>
    /// <returns>Pooled array with the merged content and the total length of the merged content.</returns>
    private static Tuple<T[], int> tmpMergeArrays<T>(params T[][] arrays)
    {
        // A null entry in arrays throws here, before anything is taken from the pool.
        var total = arrays.Sum(array => array.Length);
        var dest = ArrayPool<T>.Default.Allocate(total);

        var pos = 0;

        foreach (var array in arrays)
        {
            // Each input lands right after the previous one, e.g. lengths 2 and 3 fill positions
            // 0–1 and 2–4.
            Array.Copy(array, 0, dest, pos, array.Length);
            pos += array.Length;
        }

        // The total is returned separately because the pooled array may be longer than the merged
        // content.
        return new Tuple<T[], int>(dest, total);
    }
}
