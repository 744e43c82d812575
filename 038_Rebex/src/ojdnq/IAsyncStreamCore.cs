/*
 * Async read, write and flush plus a synchronous Seek, which takes the origin before the offset,
 * unlike Stream.Seek.
 */
using System.Threading.Tasks;
using Rebex.Security.Cryptography;
namespace ojdnq;
internal interface IAsyncStreamCore : cfinl
{
    long Seek(SeekPosition origin, long offset);
    ValueTask<int> ReadAsync(byte[] buffer, int offset, int count);
    Task WriteAsync(byte[] buffer, int offset, int count);
    Task FlushAsync();
}
