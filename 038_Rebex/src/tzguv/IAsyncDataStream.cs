/*
 * Stream with asynchronous read, write and flush, but a synchronous Transfer that returns a long.
 */
namespace tzguv;

using System.Threading.Tasks;

internal interface IAsyncDataStream : gasvq
{
    long Transfer(nlpzu target, long length);
    ValueTask<int> ReadAsync(byte[] buffer, int offset, int count);
    Task WriteAsync(byte[] buffer, int offset, int count);
    Task FlushAsync();
}
