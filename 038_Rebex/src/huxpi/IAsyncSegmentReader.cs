/*
 * Disposable reader that fills an ArraySegment and returns aluws<int>, and also implements vvrfl
 * and hjbcc.
 */
namespace huxpi;
internal interface IAsyncSegmentReader : vvrfl, System.IDisposable, hjbcc
{
aluws<int> ReadAsync(System.ArraySegment<byte> segment);
}
