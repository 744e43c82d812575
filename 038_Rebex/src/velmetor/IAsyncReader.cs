/*
 * Asynchronous byte reader with a CanRead flag and a cancellable ReadAsync that returns
 * adzci<int>.
 */
namespace velmetor
{
	internal interface IAsyncReader
	{
		bool CanRead { get; }

		adzci<int> ReadAsync(byte[] buffer, int offset, int count, fleid cancellationToken);
	}
}
