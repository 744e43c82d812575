/*
 * Channel that reads and writes ArraySegment buffers, giving int results through gvzbq.
 */
namespace avzmu
{
	internal interface ISegmentChannel : howpk, vohvc, fzjql, System.IDisposable, ndfqd, lttsl
	{
		gvzbq<int> ReadAsync(System.ArraySegment<byte> buffer);

		gvzbq<int> WriteAsync(System.ArraySegment<byte> buffer);
	}
}
