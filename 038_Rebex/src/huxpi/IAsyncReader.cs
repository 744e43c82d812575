/*
 * Reads into a buffer slice with a bpgwm token, returning aluws<int>; CanRead reports whether
 * reading is possible.
 */
namespace huxpi;
internal interface IAsyncReader
{
bool CanRead { get; }
aluws<int> ReadAsync(byte[] buffer, int offset, int count, bpgwm cancellationToken);
}
