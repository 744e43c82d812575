using System;
using System.Linq;
using Rebex;

namespace przdo
{
	internal static class BufferLeases
	{
		#region pooled buffers

		/// <summary>
		/// Returns an <see cref="ArraySegment{T}"/> lease covering the specified arrays. The arrays are copied into
		/// a buffer rented from <see cref="naxma{T}.xtljw">naxma.xtljw</see>.
		/// </summary>
		public static Lease<ArraySegment<T>> ConcatArraySegment<T>(params T[][] arrays)
		{
			// The rented buffer may be longer than the combined length, so the segment covers only
			// the copied elements, starting at index 0.
			var result = Concat(arrays);
			return BufferLeases.LeaseArraySegment(result.Item1, 0, result.Item2, naxma<T>.xtljw);
		}

		/// <summary>
		/// Returns a <see cref="ArrayView{T}"/> lease covering the specified arrays. The arrays are copied into
		/// a buffer rented from <see cref="naxma{T}.xtljw">naxma.xtljw</see>.
		/// </summary>
		public static Lease<ArrayView<T>> ConcatSegment<T>(params T[][] arrays)
		{
			var result = Concat(arrays);
			return BufferLeases.LeaseSegment(result.Item1, 0, result.Item2, naxma<T>.xtljw);
		}

		/// <summary>
		/// Returns an <see cref="ArraySegment{T}"/> with pooled buffer from <see cref="naxma{T}.xtljw">naxma.xtljw</see>
		/// of a specific length.
		/// </summary>
		public static Lease<ArraySegment<T>> RentArraySegment<T>(int length)
		{
			return RentArraySegment(naxma<T>.xtljw, length);
		}

		/// <summary>
		/// Returns an <see cref="ArraySegment{T}"/> with buffer from this buffer pool of a specific length.
		/// </summary>
		public static Lease<ArraySegment<T>> RentArraySegment<T>(this naxma<T> pool, int length)
		{
			// Only the first length elements are exposed; the rented array itself may be longer.
			return BufferLeases.LeaseArraySegment(pool.gtmhd(length), 0, length, pool);
		}

		/// <summary>
		/// Returns a <see cref="ArrayView{T}"/> lease
		/// with buffer from <see cref="naxma{T}.xtljw">naxma.xtljw</see> of a specific length.
		/// </summary>
		public static Lease<ArrayView<T>> RentSegment<T>(int length)
		{
			return RentSegment(naxma<T>.xtljw, length);
		}

		/// <summary>
		/// Returns a <see cref="ArrayView{T}"/> lease
		/// with buffer from this buffer pool of a specific length.
		/// </summary>
		public static Lease<ArrayView<T>> RentSegment<T>(this naxma<T> pool, int length)
		{
			return LeaseSegment(pool.gtmhd(length), 0, length, pool);
		}

		/// <summary>
		/// Wraps a segment in a lease returning its array to the pool when disposed.
		/// </summary>
		public static Lease<ArraySegment<T>> LeaseArraySegment<T>(T[] array, int index, int count, naxma<T> pool)
		{
			// Disposing the lease hands the whole underlying array back to the pool, so the
			// segment must not be used after that.
			return new Lease<ArraySegment<T>>(new ArraySegment<T>(array, index, count), segment => pool.zwatu(segment.Array, false));
		}

		/// <summary>
		/// Wraps a memory stream in a lease returning the stream through the callback
		/// when disposed.
		/// </summary>
		public static Lease<ArraySegment<byte>> LeaseMemoryStream(unumi memoryStream, oqkxd<unumi> returnStreamCallback)
		{
			// GetBuffer exposes the stream's internal array without copying, and only the first
			// Length bytes are valid data.
			return new Lease<ArraySegment<byte>>(new ArraySegment<byte>(memoryStream.GetBuffer(), 0, (int)memoryStream.Length),
				segment => returnStreamCallback.aflfg(memoryStream));
		}

		/// <summary>
		/// Wraps a <see cref="ArrayView{T}"/> segment in a lease returning its array to the pool when disposed.
		/// </summary>
		public static Lease<ArrayView<T>> LeaseSegment<T>(T[] array, int index, int count, naxma<T> pool)
		{
			return new Lease<ArrayView<T>>(new ArrayView<T>(array, index, count), segment => pool.zwatu(segment.Array, false));
		}

		/// <summary>
		/// Returns the rented array with the number of valid elements. For input arrays of lengths
		/// 3 and 5, length is 8 and they occupy [0..3) and [3..8).
		/// </summary>
		private static Tuple<T[], int> Concat<T>(params T[][] arrays)
		{
			// A null element in arrays throws here, after nothing has been rented.
			var length = arrays.Sum(array => array.Length);
			var returnArray = naxma<T>.xtljw.gtmhd(length);

			var destinationOffset = 0;
			foreach (var sourceArray in arrays)
			{
				Array.Copy(sourceArray, 0, returnArray, destinationOffset, sourceArray.Length);
				// Each source array lands right after the previous one, in argument order.
				destinationOffset += sourceArray.Length;
			}

			return new Tuple<T[], int>(returnArray, length);
		}

		#endregion
	}
}
