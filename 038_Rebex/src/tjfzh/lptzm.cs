/*
 * Asynchronous file stream with the Seek signature of IStorageFile but task-based read, write and
 * flush, plus SegmentHandler<T>, the synchronous form of AsyncSegmentHandler<T>.
 */
using System;
using System.Threading.Tasks;

// ReSharper disable once CheckNamespace
namespace tjfzh
{
	internal interface IAsyncFileStream : IAsyncResource
	{
		long Seek(StorageSeekOrigin origin, long offset);

		ValueTask<int> ReadAsync(byte[] buffer, int offset, int count);

		Task WriteAsync(byte[] buffer, int offset, int count);

		Task FlushAsync();
	}

	internal delegate int SegmentHandler<T>(ArraySegment<T> segment);
}
