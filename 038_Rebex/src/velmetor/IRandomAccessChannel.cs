/*
 * Closable channel with a Seek from a SeekFrom origin and asynchronous read, write and flush.
 */
namespace velmetor
{
	internal interface IRandomAccessChannel : IAsyncClosable
	{
		long Seek(SeekFrom origin, long offset);

		adzci<int> ReadAsync(byte[] buffer, int offset, int count);

		sqorl WriteAsync(byte[] buffer, int offset, int count);

		sqorl FlushAsync();
	}
}
