/*
 * An asynchronous stream whose Seek takes the origin before the offset, the reverse of
 * System.IO.Stream.Seek. Its read returns a ValueTask, while write and flush return Tasks.
 */
namespace gnyis;
internal interface IAsyncStream: bbkiu
{
    long Seek(egdpy origin, long offset);
    System.Threading.Tasks.ValueTask<int> ReadAsync(byte[] buffer, int offset, int count);
    System.Threading.Tasks.Task WriteAsync(byte[] buffer, int offset, int count);
    System.Threading.Tasks.Task FlushAsync();
}
