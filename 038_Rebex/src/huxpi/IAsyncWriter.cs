/*
 * Writes a buffer slice with a bpgwm token and returns emrkg; CanWrite reports whether writing is
 * possible.
 */
namespace huxpi;
internal interface IAsyncWriter
{
bool CanWrite { get; }
emrkg WriteAsync(byte[] buffer, int offset, int count, bpgwm cancellationToken);
}
