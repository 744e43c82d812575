/*
 * Channel that can seek from a StreamSeekOrigin and offset, returning a long, with read, write and
 * flush calls that take no token.
 */
namespace huxpi;
internal interface IAsyncStream : IClosableChannel
{
long Seek(StreamSeekOrigin origin, long offset);
aluws<int> ReadAsync(byte[] buffer, int offset, int count);
emrkg WriteAsync(byte[] buffer, int offset, int count);
emrkg FlushAsync();
}
